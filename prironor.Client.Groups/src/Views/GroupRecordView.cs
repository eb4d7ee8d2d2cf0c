/*
 * Shows one group record for editing in a MEF-exported form whose tab pages share one
 * GroupDataContainer and the main button bar. InitializeForm requires a ViewDataEditDto of
 * WorkspaceListDto, resets the container and loads the record into it, initializes the general
 * tab, makes Save flag the list row for refresh, activates the general tab, sets up the command
 * bar, logs the open, and hides Save for read-only data. GetTabContainerControl and
 * GetControlToActivate let the base class place tab controls in pnlDataPages and build the other
 * tabs on request; GetControlToActivate reports its own failures and returns null.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.UserControls;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;

namespace prironor.Client.Groups.Views
{
    [Export("GroupRecordView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GroupRecordView : WorkspaceRecordViewBase
    {
        /// <summary>
        /// Set in InitializeForm and read by the Save click handler.
        /// </summary>
        private WorkspaceListDto _workspaceRecord;

        public GroupRecordView()
        {
            InitializeComponent();
        }

        #region Override Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The as cast yields null both for a null argument and for any other ViewDataDto type,
            // so both cases return AppErrorInvalidArg.
            ViewDataEditDto<WorkspaceListDto> vdEdit = viewDataParm as ViewDataEditDto<WorkspaceListDto>;
            if (vdEdit == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Initialize Workspace Data
            WorkspaceData = MefService.GetExportedValue<GroupDataContainer>();
            // Reset runs before SetViewData, so the view data and the Groups edit key are set on a
            // container that has just been reset.
            WorkspaceData.Reset();
            WorkspaceData.SetViewData(viewData: vdEdit, editKeyword: SecurityKey.Groups);

            // The general tab gets the same container and button bar that GetControlToActivate
            // passes to every other tab, so all tabs work on one set of data.
            IResult resultFromInitId = ucGroupGeneral.Initialize(new object[] { WorkspaceData, MainButtonBar });
            if (resultFromInitId.IsError)
                return resultFromInitId;

            // Keep a reference to the record being edited.
            _workspaceRecord = vdEdit.RecordToEdit;

            // Have the main button bar's SAVE button flag the record's
            // workspace list row for refresh.
            MainButtonBar.SaveButton.Click += delegate
            {
                // The field is read when Save is clicked, not when the handler is attached.
                _workspaceRecord.IsWorkspaceListRowRefreshNeeded = true;
            };

            // Set the workspace DefaultWindowTitle variable before calling SetupCommandBar
            DefaultWindowTitle = "Group";

            // ucGroupGeneral is already in pnlDataPages from the designer, which is why the
            // GroupGeneral case below needs no lookup.
            IResult resultFromSetActiveTab = SetActiveTab(TabSectionEnum.GroupGeneral, ucGroupGeneral);
            if (resultFromSetActiveTab.IsError)
                return resultFromSetActiveTab;

            #region Command Bar

            // Set the Workspace-Typeand Workspace-Title and then call SetupCommandBar
            IResult setupResult =
                SetupCommandBar(workspaceTypeEnum: WorkspaceTypeEnum.GroupList, messageTokenEnum: MessageToken.ActiveWorkspaceScreenUpdated);

            if (setupResult.IsError)
                return setupResult;

            #endregion

            // A RecordId of 0 logs "<New>", and any other id logs the record's SearchName, for
            // example RecordId 42 with SearchName "Smith" logs "Smith".
            string logMessage = (vdEdit.RecordToEdit.RecordId == 0) ? "<New>" : vdEdit.RecordToEdit.SearchName;
            this.LogOpenCloseEvent(EventLogArea.Workspace, logMessage);

            // If the workspace data is read-only, hide the Save button.
            if (WorkspaceData.IsReadOnly)
                MainButtonBar.HideSaveButton();


            return new Ok();
        }

        /// <summary>
        /// This is the panel the designer placed 50 pixels down and anchored on all four sides, and
        /// the tab controls are placed in it.
        /// </summary>
        protected override Control GetTabContainerControl()
        {
            return pnlDataPages;
        }

        /// <summary>
        /// For each tab except GroupGeneral, a control is fetched from MefService and initialized
        /// with the shared container and button bar. An Initialize failure is reported through
        /// ExceptionSvc, and the caller receives null rather than an error result.
        /// </summary>
        protected override IMtWorkspaceRecordTabSection GetControlToActivate(TabSectionEnum tabSection)
        {
            IMtWorkspaceRecordTabSection tabSectionToActivate;
            IResult result;

            switch (tabSection)
            {
                // This return comes before the error check, so nothing is reported for this case.
                case TabSectionEnum.GroupGeneral:
                    return null;
                case TabSectionEnum.GroupDues:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabDuesUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                case TabSectionEnum.GroupItems:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabItemsUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                case TabSectionEnum.GroupMembership:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabMembershipUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                case TabSectionEnum.GroupToDo:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabToDoUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                case TabSectionEnum.GroupFiles:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabFilesUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                case TabSectionEnum.GroupCustomFields:
                    tabSectionToActivate = MefService.GetExportedValue<GroupTabCustomFieldsUserControl>();
                    result = tabSectionToActivate.Initialize(new object[] { WorkspaceData, MainButtonBar });
                    break;
                default:
                    // An undefined tab section falls into the error branch below, so it is
                    // reported and null is returned.
                    result = new AppError($"The requested tab section has not been defined in {this}.DisplayTabUserControl method.");
                    tabSectionToActivate = null;
                    break;
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return null;
            }

            return tabSectionToActivate;
        }

        #endregion Override Methods

        #region Event Handlers

        private void SaveButton_Click(object sender, EventArgs e)
        {
            _workspaceRecord.IsWorkspaceListRowRefreshNeeded = true;
        }
        #endregion
    }
}
