/*
 * Hosts the toolkit window: it holds progress-bar state, the master LoginDto and the tool view
 * model that is currently active. When the user switches pages, the page's user control type is
 * mapped to a ToolkitToolType. A ToolkitPageChanged message is then sent carrying the master login
 * and the UpdateProgressBar and UpdateResultText callbacks. Result text goes to whichever view
 * model was last passed to SetActiveToolViewModel. RefreshProfiles merges profiles from the data
 * service into the master login by name.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using prironor.DatabaseToolkit.Messages;
using prironor.DatabaseToolkit.UserControls;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using Telerik.WinControls.UI;

namespace prironor.DatabaseToolkit.ViewModels
{
	public class ToolkitViewModel : MtViewModelBase
	{
		#region Constructor

		public ToolkitViewModel(VmServicePkg svcPkg) : base(svcPkg)
		{
		}

		#endregion

		#region Properties

		private int _progressBarValue;
		private bool _progressBarIsVisible;
		private string _progressBarText;
		private LoginDto _masterLoginDto;

		public int ProgressBarValue
		{
			get => _progressBarValue;
			set => SetValue(ref _progressBarValue, value, false);
		}

		public bool ProgressBarIsVisible
		{
			get => _progressBarIsVisible;
			set => SetValue(ref _progressBarIsVisible, value, false);
		}

		public string ProgressBarText
		{
			get => _progressBarText;
			set => SetValue(ref _progressBarText, value, false);
		}

		#endregion

		private IToolkitViewModel ActiveViewModel { get; set; }

		public void OnSelectedPageChange(RadPageViewPage page)
		{
			var toolType = GetToolTypeEnum(page);

			// _masterLoginDto is set in OnInitialize, so a page change before initialization sends
			// a null login.
			var message = new ToolkitPageChanged(toolType, _masterLoginDto, UpdateProgressBar, UpdateResultText);
			Messenger.Default.Send(message);
		}

		protected override IResult OnInitialize(object[] args)
		{
			_masterLoginDto = DataSvc.Get<LoginDto>();
			// An empty list is created so that tools can enumerate and add profiles without null
			// checks.
			if (_masterLoginDto.DatabaseProfiles == null)
			{
				_masterLoginDto.DatabaseProfiles = new System.ComponentModel.BindingList<DatabaseProfileDto>();
			}
			return new prironor.Shared.Results.Ok();
		}

		public void RefreshProfiles()
		{
			// Only profiles whose names are missing are added, and none are removed. With a master
			// list of A, B and fetched profiles B, C, the master list becomes A, B, C.
			foreach (DatabaseProfileDto profile in DataSvc.Get<LoginDto>().DatabaseProfiles)
			{
				DatabaseProfileDto mtProfile = _masterLoginDto.DatabaseProfiles
					.FirstOrDefault(p => p.ProfileName == profile.ProfileName);
				if (mtProfile == null)
				{
					_masterLoginDto.DatabaseProfiles.Add(profile);
				}
			}
		}

		public void SetActiveToolViewModel(IToolkitViewModel viewModel)
		{
			// UpdateResultText forwards results to this view model, so it must be set before any
			// tool reports a result.
			ActiveViewModel = viewModel;
		}

		private void UpdateProgressBar(int value, string progressText)
		{
			// With no parent control there is nowhere to run the UI updates, so the call does
			// nothing.
			if (ParentControl == null)
				return;

			// Any negative value hides the bar. For -1 the value is reset to 0 and the text to
			// empty.
			bool isVisible = (value >= 0);

			// Each property set goes through ChangeUiThread on the parent control, because callers
			// may run after an await.
			ParentControl.ChangeUiThread(() => ProgressBarIsVisible = isVisible);

			if (!isVisible)
			{
				value = 0;
				progressText = "";
			}

			ParentControl.ChangeUiThread(() => ProgressBarValue = value);
			ParentControl.ChangeUiThread(() => ProgressBarText = progressText);
		}

		private void UpdateResultText(bool isSuccessful, string messageText)
		{
			// The 1.5-second sleep runs through ChangeUiThread before the result is set on the
			// active tool.
			ParentControl.ChangeUiThread(() => { Thread.Sleep(1500); });
			ParentControl.ChangeUiThread(() => { ActiveViewModel.SetResult(isSuccessful, messageText); });
			// Hides the progress bar once the result is shown.
			UpdateProgressBar(-1, "");
		}

		private static ToolkitToolType GetToolTypeEnum(Control newPage)
		{
			// None is returned for a page that holds no user control.
			ToolkitToolType toolType = ToolkitToolType.None;

			foreach (Control ctrl in newPage.Controls)
			{
				// Controls that are not UserControls are skipped and leave toolType as it is.
				if (!(ctrl is UserControl control))
				{
					continue;
				}

				Type userControlType = control.GetType();

				if (userControlType == typeof(CreateDatabaseUserControl)) toolType = ToolkitToolType.CreateDatabase;
				else if (userControlType == typeof(BackupDatabaseUserControl)) toolType = ToolkitToolType.BackupDatabase;
				else if (userControlType == typeof(DeleteDatabaseUserControl)) toolType = ToolkitToolType.DeleteDatabase;
				else if (userControlType == typeof(MaintainTablesUserControl)) toolType = ToolkitToolType.MaintainTables;
				else if (userControlType == typeof(ReloadSystemTablesUserControl)) toolType = ToolkitToolType.ReloadSystemTables;
				else if (userControlType == typeof(RestoreDatabaseUserControl)) toolType = ToolkitToolType.RestoreDatabase;
				else if (userControlType == typeof(MaintainProfilesUserControl)) toolType = ToolkitToolType.MaintainProfiles;
				else if (userControlType == typeof(ReadyUserControl)) toolType = ToolkitToolType.Ready;
				else toolType = ToolkitToolType.None;
			}

			return toolType;
		}
	}
}
