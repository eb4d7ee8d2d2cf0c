/*
 * Reloads system tables for any profile in the login data, not only local ones, using
 * ReloadSystemTablesCommand. OnInitialize creates ReloadSettings, resets the tool and binds the
 * profile list. It re-raises IsRunToolAllowed whenever the settings change. RunTool needs a
 * selected profile and valid child controls, then starts the async reload. The reload passes the
 * parent's progress callback into the command, so the command itself can move the progress bar.
 * Preferences are refreshed only after a successful reload.
 */
using System.ComponentModel;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.DatabaseToolkit.ViewModels
{
	public class ReloadSystemTablesViewModel : ToolkitUserControlViewModelBase
	{
		private readonly LoginDto _loginData;
		private BindingList<DatabaseProfileDto> _databaseProfileList;
		private DatabaseProfileDto _selectedDatabaseProfile;
		private ReloadSystemTablesDto _reloadSettings;

		public ReloadSystemTablesViewModel(VmServicePkg svcPkg, LoginDto loginDto) :
			base(svcPkg, ToolkitToolType.ReloadSystemTables)
		{
			_loginData = loginDto;
		}

		#region Properties

		public BindingList<DatabaseProfileDto> DatabaseProfileList
		{
			get => _databaseProfileList;
			set => SetValue(ref _databaseProfileList, value, false);
		}

		public DatabaseProfileDto SelectedDatabaseProfile
		{
			get => _selectedDatabaseProfile;
			set
			{
				SetValue(ref _selectedDatabaseProfile, value, false);
				// ReloadSettings must already exist, which OnInitialize ensures before any
				// selection can be made.
				ReloadSettings.DatabaseProfile = value;
			}
		}

		public ReloadSystemTablesDto ReloadSettings
		{
			get => _reloadSettings;
			set => SetValue(ref _reloadSettings, value, false);
		}

		public bool IsRunToolAllowed => SelectedDatabaseProfile != null;

		#endregion
		
		public override void ResetTool()
		{
			// Only the settings' profile is cleared here, and ClearResults hides any previous
			// message.
			ReloadSettings.DatabaseProfile = null;
			RaisePropertyChanged(nameof(IsRunToolAllowed));
			ClearResults();
		}

		protected override IResult OnInitialize(object[] args)
		{
			ReloadSettings = new ReloadSystemTablesDto();
			// Must follow the creation of ReloadSettings, because ResetTool dereferences it.
			ResetTool();

			// The property holds the login data's own BindingList rather than a copy, so additions
			// to that list appear in this tool's picker.
			DatabaseProfileList = _loginData.DatabaseProfiles;
			ReloadSettings.PropertyChanged += (e, p) =>
			{
				RaisePropertyChanged(nameof(IsRunToolAllowed));
			};

			return new prironor.Shared.Results.Ok();
		}

		public override void RunTool()
		{
			if (!IsRunToolAllowed || !ParentControl.ValidateChildren())
			{
				return;
			}

			// Fire-and-forget; the async method catches and reports its own exceptions.
			ReloadSystemTables();
		}

		private async void ReloadSystemTables()
		{
			ClearResults();

			IToolkitUserControl parentUserControl = ParentControl as IToolkitUserControl;

			SetBusyOn(false);
			parentUserControl?.UpdateProgressBarAction.Invoke(0, "Preparing...");

			try
			{
				// IncludeRoutines comes from the bound settings, and the progress action may be
				// null when the parent is not an IToolkitUserControl.
				var command = new ReloadSystemTablesCommand(ReloadSettings.IncludeRoutines, SelectedDatabaseProfile,
					parentUserControl?.UpdateProgressBarAction, false);

				IResult result = await DataSvc.CommandAsync(command);
				if (result.IsError)
				{
					// The error is reported before "Failed" is shown; the finally block still
					// hides the bar.
					ExceptionSvc.HandleErrorResult(result);
					parentUserControl?.UpdateResultTextAction.Invoke(false, "Failed");
					return;
				}

				parentUserControl?.UpdateResultTextAction.Invoke(true, "Reload Completed");
				// Runs only on success, after the result text has been shown.
				DataSvc.RefreshAllPreferences();
			}
			catch (System.Exception e)
			{
				ExceptionSvc.HandleException(e);
			}
			finally
			{
				SetBusyOff();
				// -1 hides the progress bar whether the reload succeeded, failed or threw.
				parentUserControl?.UpdateProgressBarAction.Invoke(-1, string.Empty);
			}
		}
	}
}
