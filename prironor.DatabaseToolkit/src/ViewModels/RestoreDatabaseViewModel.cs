/*
 * Restores a chosen .sql backup into a newly named database through RestoreDatabaseHelper, then
 * runs an upgrade if the helper reports one is needed. The tool works in two stages through the
 * same RunTool entry. First a restore runs when a file and a name are set and no restore has
 * completed yet. A successful restore marks it completed, which turns IsRunToolAllowed false, and
 * copies the helper's IsUpgradeNeeded flag. A later RunTool then takes the upgrade branch.
 * ResetTool clears the name, the file, the completion flag and the upgrade flag, which returns the
 * tool to the first stage.
 */
using System.Collections.Generic;
using prironor.DataAccess.Helpers;
using prironor.DatabaseToolkit.DataCommands;
using prironor.DatabaseToolkit.Messages;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.DatabaseToolkit.ViewModels
{
	public class RestoreDatabaseViewModel : ToolkitUserControlViewModelBase
	{
		private readonly IDirectoryService _directorySvc;
		private readonly IDatabaseVersionService _versionSvc;

		private RestoreDatabaseDto _restoreSettings;
		private bool _isUpgradeNeeded;
		private RestoreDatabaseHelper _helper;

		public RestoreDatabaseViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc,
			IDatabaseVersionService versionService) :
			base(svcPkg, ToolkitToolType.RestoreDatabase)
		{
			_directorySvc = directorySvc;
			_versionSvc = versionService;
		}

		#region Properties

		public RestoreDatabaseDto RestoreSettings
		{
			get => _restoreSettings;
			set => SetValue(ref _restoreSettings, value, false);
		}

		/// <summary>
		/// With file "a.sql" and name "Db2" this is true until IsRestoreCompleted becomes true,
		/// which then keeps a second restore from starting.
		/// </summary>
		public bool IsRunToolAllowed => !string.IsNullOrEmpty(RestoreSettings.SelectedBackupFileName) &&
										!string.IsNullOrEmpty(RestoreSettings.NewDatabaseName) &&
										!RestoreSettings.IsRestoreCompleted;

		public bool IsUpgradeNeeded
		{
			get => _isUpgradeNeeded;
			set => SetValue(ref _isUpgradeNeeded, value, false);
		}

		private IToolkitUserControl ParentUserControl { get; set; }

		#endregion

		public override void ResetTool()
		{
			RestoreSettings.NewDatabaseName = null;
			RestoreSettings.SelectedBackupFileName = null;
			RestoreSettings.IsRestoreCompleted = false;
			IsUpgradeNeeded = false;
			RaisePropertyChanged(nameof(IsRunToolAllowed));
			RaisePropertyChanged(nameof(IsUpgradeNeeded));
			ClearResults();
		}

		protected override IResult OnInitialize(object[] args)
		{
			RestoreSettings = new RestoreDatabaseDto();
			RestoreSettings.PropertyChanged += (e, p) =>
			{
				RaisePropertyChanged(nameof(IsRunToolAllowed));
			};

			// Captured once; if the parent is not an IToolkitUserControl, progress and result-text
			// updates are skipped.
			ParentUserControl = ParentControl as IToolkitUserControl;
			return new prironor.Shared.Results.Ok();
		}

		public override void RunTool()
		{
			if (!ParentControl.ValidateChildren())
			{
				return;
			}

			// Returns only when neither a restore nor an upgrade is pending.
			if (!IsRunToolAllowed && !IsUpgradeNeeded)
			{
				return;
			}

			// A new helper is built on every run from the current settings, so the upgrade stage
			// uses the helper created on the run that starts it.
			_helper = new RestoreDatabaseHelper(DataSvc, _directorySvc, _versionSvc, RestoreSettings,
				ParentUserControl?.UpdateProgressBarAction);

			// A pending upgrade takes precedence: the restore runs only when no upgrade is
			// waiting.
			if (IsRunToolAllowed && !IsUpgradeNeeded)
			{
				RestoreDatabase();
				return;
			}

			if (IsUpgradeNeeded) RunUpgrade();
		}

		public void RunUpgrade()
		{
			// IsUpgradeNeeded becomes true only after a successful restore, by which time _helper
			// exists.
			if (!IsUpgradeNeeded)
			{
				return;
			}

			UpgradeDatabase();
		}

		public override void BrowseForFile()
		{
			string lastDirectory = _directorySvc.GetLastRestoreDirectory();

			// The dialog opens in the last restore directory and lists only .sql files.
			var filter = new List<FileFilterDto>()
			{
				new FileFilterDto("Backup Files (*.sql)","*.sql")
			};

			string filename = _directorySvc.BrowseForFileOpen("Choose Backup File", filter, lastDirectory);

			// A cancelled dialog returns an empty name, which leaves the previous selection in
			// place.
			if (!string.IsNullOrEmpty(filename))
			{
				RestoreSettings.SelectedBackupFileName = filename;
			}
		}

		private async void RestoreDatabase()
		{
			ClearResults();

			SetBusyOn(false);
			IResult result;
			try
			{
				// An exception is reported through the exception service, and the finally clears the
				// busy state.
				result = await _helper.RestoreDatabase(false);
			}
			catch (System.Exception e)
			{
				ExceptionSvc.HandleException(e);
				// The return still runs the finally block, and it is required because result is
				// unassigned on this path.
				return;
			}
			finally
			{
				SetBusyOff();
			}

			if (!result.IsError)
			{
				Messenger.Default.Send(new ToolkitRefreshProfiles());
				ParentUserControl?.UpdateResultTextAction.Invoke(true,
					$"Database \"{RestoreSettings.NewDatabaseName}\" restored successfully!");
				// Completing the restore disables further restores until ResetTool clears this
				// flag.
				RestoreSettings.IsRestoreCompleted = true;
				RaisePropertyChanged(nameof(IsRunToolAllowed));
				// Read from the helper that performed the restore, so the next RunTool goes to the
				// upgrade branch when this is true.
				IsUpgradeNeeded = _helper.IsUpgradeNeeded;
			}
			else
			{
				ParentUserControl?.UpdateResultTextAction.Invoke(false, "Failed");
				ExceptionSvc.HandleErrorResult(result);
			}
		}

		private async void UpgradeDatabase()
		{
			ClearResults();

			SetBusyOn(false);
			IResult result;
			try
			{
				result = await _helper.UpgradeDatabase();
			}
			catch (System.Exception e)
			{
				// On an exception IsUpgradeNeeded stays true, so the next RunTool tries the
				// upgrade again.
				ExceptionSvc.HandleException(e);
				return;
			}
			finally
			{
				SetBusyOff();
			}

			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
				// Cleared on failure too, so RunTool does not repeat a failed upgrade.
				IsUpgradeNeeded = false;
			}
			else
			{
				IsUpgradeNeeded = false;
				ParentUserControl?.UpdateResultTextAction.Invoke(true, "Upgrade Completed");
			}
		}
	}
}
