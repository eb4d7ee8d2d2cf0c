/*
 * Builds a member record window from an edit view-data object. InitializeForm checks the argument,
 * fills a member data container, wires the general tab and the button bar, and logs the open.
 * Other tabs are obtained from MefService when GetControlToActivate is asked for a section, each
 * given the same container and button bar, and are hosted in the panel from
 * GetTabContainerControl. Up to two custom buttons appear only when the application's
 * customization configures them. The class is exported under a name with a non-shared creation
 * policy.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Services;
using prironor.Enum;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Utilities;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Client.Members.Services;
using prironor.Client.Members.UserControls;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.CustomControls;

namespace prironor.Client.Members.Views
{
    [Export("MemberRecordShortView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberRecordShortView : WorkspaceRecordViewBase
    {
        #region Private Members

        /// <summary>
        /// The record being edited, kept so the Save click handler can flag its workspace list row
        /// for refresh.
        /// </summary>
        private WorkspaceListDto _workspaceRecord;

        #endregion Private Members

        #region Constructors
        public MemberRecordShortView()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Returns AppErrorInvalidArg when viewDataParm is not a ViewDataEditDto of
        /// WorkspaceListDto, null included. Returns the general tab's error result unchanged if its
        /// setup fails, and Ok otherwise.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            ViewDataEditDto<WorkspaceListDto> viewData = viewDataParm as ViewDataEditDto<WorkspaceListDto>;
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Reset and SetViewData run before any tab is initialized, because every tab is handed
            // this same container object.
            WorkspaceData = MefService.GetExportedValue<MemberDataContainer>();
            WorkspaceData.Reset();
            WorkspaceData.SetViewData(viewData, SecurityKey.Members);
            // Reference data is copied only when supplied, so a null leaves the container's
            // reference data as it is after Reset and SetViewData.
            if (viewData.ReferenceData != null)
            {
                WorkspaceData.ReferenceData = viewData.ReferenceData;
            }

            // The general tab is set up here, which is why GetControlToActivate returns null for
            // General. On error, the Save handler, title, logging and customizations are all
            // skipped.
            var result = ucMemberGeneral.Initialize(WorkspaceData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            // Save the record to update the workspace's data grid when changes are committed.
            _workspaceRecord = viewData.RecordToEdit;
            // The flag is set on every Save click, before anything else is known about that save.
            // A handler is added each time InitializeForm runs.
            MainButtonBar.SaveButton.Click += (e, p) => { _workspaceRecord.IsWorkspaceListRowRefreshNeeded = true; };

            DefaultWindowTitle = "Member";
            SetActiveTab(TabSectionEnum.General, ucMemberGeneral);
            SetupCommandBar(WorkspaceTypeEnum.Transactional, MessageToken.None); // Default command bar.

            // Log the open and close events.
            string eventData = viewData.RecordToEdit.RecordId == 0 ? RegistrantBase.NewRecordText : viewData.RecordToEdit.SearchName;
            // eventData is NewRecordText when RecordId is 0, which marks a new record, and the
            // record's SearchName otherwise.
            LogOpenCloseEvent(EventLogArea.Member, eventData);

            // Hide save button when workspace data is not editable.
            if (WorkspaceData.IsReadOnly)
            {
                MainButtonBar.HideSaveButton();
            }

            // Runs last, so the custom buttons are configured only after the rest of the form is
            // ready.
            SetupCustomizations();

            return new prironor.Shared.Results.Ok();
        }
        /// <summary>
        /// Tab controls are placed in pnlDataPages, which the designer anchors on all four sides so
        /// it resizes with the window.
        /// </summary>
        protected override Control GetTabContainerControl()
        {
            return pnlDataPages;
        }

        /// <summary>
        /// Gets the user control for a tab section from MefService and initializes it with the
        /// shared container and button bar. Returns null for General, for an unlisted section, or
        /// when initialization fails; in the last two cases the error goes to ExceptionSvc first.
        /// </summary>
        protected override IMtWorkspaceRecordTabSection GetControlToActivate(TabSectionEnum tabSection)
        {
            IResult result;
            IMtWorkspaceRecordTabSection tabSectionUserControl;

            switch (tabSection)
            {
                case TabSectionEnum.General:
                    // General control already set on load
                    return null;

                case TabSectionEnum.Dues:
                    // Dues has two variants: the professional version gets
                    // MemberTabDuesUserControl, and any other version gets
                    // MemberTabDuesStdUserControl.
                    if (ApplicationService.IsProfessionalVersion)
                    {
                        tabSectionUserControl = MefService.GetExportedValue<MemberTabDuesUserControl>();
                    }
                    else
                    {
                        tabSectionUserControl = MefService.GetExportedValue<MemberTabDuesStdUserControl>();
                    }
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.Donations:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabDonationsUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.Items:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabItemsUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.FriendsFamily:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabFriendsFamilyUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.GroupRel:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabGroupRelUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.ToDo:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabToDoUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.Files:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabFilesUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.MemberRel:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabMemberRelUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.Activities:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabActivitiesUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                case TabSectionEnum.CustomFields:
                    tabSectionUserControl = MefService.GetExportedValue<MemberTabCustomFieldsUserControl>();
                    result = tabSectionUserControl.Initialize(WorkspaceData, MainButtonBar);
                    break;

                default:
                    // An unlisted section becomes an AppError whose message names this form
                    // through its string form, and tabSectionUserControl is set to null.
                    result = new AppError(string.Format("The requested tab section has not been defined in {0}.GetControlToActivate method.", this));
                    tabSectionUserControl = null;
                    break;
            }

            if (result.IsError)
            {
                // The error is reported here instead of being returned, so callers only see null.
                ExceptionSvc.HandleErrorResult(result);
                return null;
            }

            return tabSectionUserControl;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Both buttons are hidden first. Each becomes visible only when customization is on and
        /// ConfigureMemberViewButton returns true for it; otherwise both stay hidden.
        /// </summary>
        private void SetupCustomizations()
        {
            btnCustom1.Visible = false;
            btnCustom2.Visible = false;
            if (ApplicationService.IsCustomized)
            {
                if(ApplicationService.Customization.ConfigureMemberViewButton(btnCustom1, ExtMemberBtnNbr.ExtBtn1))
                {
                    btnCustom1.ClickSecure -= (e, p) => { ucMemberGeneral.SendMemberCustomButton1ClickMessage();};
                    // A secure click on the first custom button is forwarded to the general tab,
                    // which sends the first custom-button message.
                    btnCustom1.ClickSecure += (e, p) => { ucMemberGeneral.SendMemberCustomButton1ClickMessage(); };
                    btnCustom1.Visible = true;
                }
                if (ApplicationService.Customization.ConfigureMemberViewButton(btnCustom2, ExtMemberBtnNbr.ExtBtn2))
                {
                    btnCustom2.ClickSecure -= (e, p) => { ucMemberGeneral.SendMemberCustomButton2ClickMessage(); };
                    // The second button does the same as the first, but sends the general tab's
                    // second custom-button message.
                    btnCustom2.ClickSecure += (e, p) => { ucMemberGeneral.SendMemberCustomButton2ClickMessage(); };
                    btnCustom2.Visible = true;
                }
            }
        }

        #endregion Private Methods
    }
}
