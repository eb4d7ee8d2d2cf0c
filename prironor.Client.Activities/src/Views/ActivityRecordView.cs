/*
 * Activity record form. The constructor places the general tab inside pnlDataPages, which starts
 * 50 pixels down, and puts the button bar below the panel. InitializeForm accepts only a
 * ViewDataEditDto<WorkspaceListDto>. It fetches an ActivityDataContainer from MEF, resets it and
 * loads it with that view data, initialises and activates the general tab, builds the command bar
 * and logs the opening. The overrides GetTabContainerControl and GetControlToActivate supply the
 * host panel and the other tab controls. Every tab is initialised with the same WorkspaceData and
 * MainButtonBar, so the container must be loaded before any tab is built.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.UserControls;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;

namespace prironor.Client.Activities.Views
{
    /// <summary>
    /// The activity record of the Professional edition, as the group record is built: the general
    /// tab (with the activity's summary) on the panel from the start, and the attendance, postings,
    /// files and advanced (limits, automatic postings and reports) tabs from the command bar.
    /// </summary>
    [Export("ActivityRecordView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityRecordView : WorkspaceRecordViewBase
    {
        /// <summary>
        /// Row of the activity list this record was opened from; a save sets its refresh flag.
        /// </summary>
        private WorkspaceListDto _workspaceRecord;
        private ActivityTabGeneralStdUserControl ucActivityGeneral;
        private Panel pnlDataPages;

        public ActivityRecordView()
        {
            ucActivityGeneral = new ActivityTabGeneralStdUserControl { Dock = DockStyle.Fill, Name = "ucActivityGeneral", TabIndex = 2, WindowTitle = "General Info" };
            pnlDataPages = new Panel
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(0, 50), Name = "pnlDataPages", Size = new Size(800, 540), TabIndex = 3
            };
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            pnlDataPages.Controls.Add(ucActivityGeneral);
            MainButtonBar.Location = new Point(564, 598);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(800, 632);
            Controls.Add(pnlDataPages);
            Name = "ActivityRecordView";
            SizeGripStyle = SizeGripStyle.Hide;
            Controls.SetChildIndex(pnlDataPages, 0);
            Controls.SetChildIndex(MainButtonBar, 0);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A null or differently typed view data fails the pattern match and returns
            // AppErrorInvalidArg before the container or any tab is touched.
            if (!(viewDataParm is ViewDataEditDto<WorkspaceListDto> vdEdit))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            WorkspaceData = MefService.GetExportedValue<ActivityDataContainer>();
            // Reset comes before SetViewData. The general tab below, and every tab built later in
            // GetControlToActivate, receive this container, so it is loaded first.
            WorkspaceData.Reset();
            WorkspaceData.SetViewData(vdEdit, SecurityKey.DataActivityModule);

            var result = ucActivityGeneral.Initialize(WorkspaceData, MainButtonBar);
            if (result.IsError)
                return result;

            // A save flags the activity's list row for refresh.
            _workspaceRecord = vdEdit.RecordToEdit;
            // The handler is attached once for each InitializeForm and sets the flag on every save
            // click, not only the first.
            MainButtonBar.SaveButton.Click += (s, e) => _workspaceRecord.IsWorkspaceListRowRefreshNeeded = true;

            DefaultWindowTitle = "Activity";
            result = SetActiveTab(TabSectionEnum.ActivityGeneral, ucActivityGeneral);
            if (result.IsError)
                return result;

            result = SetupCommandBar(WorkspaceTypeEnum.Activity, MessageToken.ActivityName);
            if (result.IsError)
                return result;

            // A record whose RecordId is 0 is logged as "<New>"; any other record is logged under
            // its SearchName.
            LogOpenCloseEvent(EventLogArea.Workspace, vdEdit.RecordToEdit.RecordId == 0 ? "<New>" : vdEdit.RecordToEdit.SearchName);

            // Read-only is checked last, so a read-only record still opens fully, only without the
            // Save button.
            if (WorkspaceData.IsReadOnly)
                MainButtonBar.HideSaveButton();

            return new Ok();
        }

        protected override Control GetTabContainerControl()
        {
            // Tabs chosen from the command bar are hosted in the same panel as the general tab.
            return pnlDataPages;
        }

        protected override IMtWorkspaceRecordTabSection GetControlToActivate(TabSectionEnum tabSection)
        {
            IMtWorkspaceRecordTabSection tab;
            switch (tabSection)
            {
                case TabSectionEnum.ActivityGeneral:
                    // The general tab is not created here. The constructor puts ucActivityGeneral
                    // on the panel, and InitializeForm activates it through SetActiveTab.
                    return null;
                case TabSectionEnum.ActivityAttendance:
                    tab = MefService.GetExportedValue<ActivityTabAttendanceUserControl>();
                    break;
                case TabSectionEnum.ActivityPostings:
                    tab = MefService.GetExportedValue<ActivityTabPostingsUserControl>();
                    break;
                case TabSectionEnum.ActivityFiles:
                    tab = MefService.GetExportedValue<ActivityTabFilesUserControl>();
                    break;
                case TabSectionEnum.ActivityAdvancedSettings:
                    tab = MefService.GetExportedValue<ActivityTabAdvancedUserControl>();
                    break;
                default:
                    // An undefined section is reported through ExceptionSvc and no tab is
                    // returned.
                    ExceptionSvc.HandleErrorResult(new AppError($"The requested tab section has not been defined in {this}.GetControlToActivate method."));
                    return null;
            }

            // A tab of an activity not saved yet asks for the save first and is not shown.
            var result = tab.Initialize(WorkspaceData, MainButtonBar);
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);

            // A result that is neither IsError nor IsOk also yields null, but without being
            // reported.
            return result.IsOk ? tab : null;
        }
    }
}
