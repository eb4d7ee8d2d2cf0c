/*
 * A MEF-exported, non-shared form for editing one activity record. InitializeForm checks the view
 * data, takes an activity data container from MEF, resets it and loads the record, then binds the
 * general tab to that container and the button bar. It then sets the title, active tab, command
 * bar and open/close logging. GetControlToActivate reads WorkspaceData, so it depends on
 * InitializeForm having set it, and builds the files tab through MEF on request.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using prironor.Client.Activities.Services;
using prironor.Client.Activities.UserControls;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;

namespace prironor.Client.Activities.Views {

	[Export("ActivityRecordStdView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class ActivityRecordStdView : WorkspaceRecordViewBase {

		public ActivityRecordStdView () {

			this.InitializeComponent();
		}

		protected override IResult InitializeForm (object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

			// Only a ViewDataEditDto<WorkspaceListDto> is accepted; a null or any other type
			// returns an invalid-argument error before any state changes.
			var viewData = viewDataParm as ViewDataEditDto<WorkspaceListDto>;

			if (viewData == null) {
				return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
			}

			this.WorkspaceData = MefService.GetExportedValue<ActivityDataContainer>();
			this.WorkspaceData.Reset();

			this.WorkspaceData.SetViewData(viewData, SecurityKey.DataActivityModule);

			var result = this.ucActivityGeneral.Initialize(this.WorkspaceData, this.MainButtonBar);

			if (result.IsError) {
				return result;
			}

			// A save flags the activity's list row for refresh.
			this.MainButtonBar.SaveButton.Click += (s, e) => viewData.RecordToEdit.IsWorkspaceListRowRefreshNeeded = true;

			this.DefaultWindowTitle = "Activity";

			this.SetActiveTab(TabSectionEnum.ActivityGeneral, this.ucActivityGeneral);
			this.SetupCommandBar(WorkspaceTypeEnum.Std, MessageToken.ActivityName);
			// A RecordId of 0 marks a new record, so the log shows "<New>" instead of the search
			// name.
			this.LogOpenCloseEvent(EventLogArea.Workspace, viewData.RecordToEdit.RecordId == 0 ? "<New>" : viewData.RecordToEdit.SearchName);

			if (this.WorkspaceData.IsReadOnly) {
				this.MainButtonBar.HideSaveButton();
			}

			return new Ok();
		}

		protected override Control GetTabContainerControl () {
			return this.pnlDataPages;
		}

		protected override IMtWorkspaceRecordTabSection GetControlToActivate (TabSectionEnum tabSection) {

			IMtWorkspaceRecordTabSection userControl;
			IResult result;

			switch (tabSection) {

				case TabSectionEnum.ActivityGeneral:
					// No control is created here for the general tab, since the designer builds it
					// and InitializeForm initializes it.
					return null;

				case TabSectionEnum.ActivityFiles:
					userControl = MefService.GetExportedValue<ActivityTabFilesUserControl>();
					result = userControl.Initialize(this.WorkspaceData, this.MainButtonBar);
					break;

				default:
					result = new AppError($"The requested tab section has not been defined in {this}.GetControlToActivate method.");
					userControl = null;
					break;
			}

			// An unknown section or a failed Initialize is reported through ExceptionSvc, and null
			// is returned instead of the control.
			if (result.IsError) {
				this.ExceptionSvc.HandleErrorResult(result);
				return null;
			}

			return userControl;
		}
	}
}
