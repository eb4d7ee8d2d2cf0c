/*
 * Deletes a database for a chosen profile, offering only profiles whose server address is
 * "localhost" in any letter case. OnInitialize creates DeleteSettings, builds the local profile
 * list and re-raises IsRunToolAllowed on any settings change. RunTool checks that a profile is
 * selected and the parent control validates, then starts DeleteDatabaseAsync. That method warns if
 * the profile is the active database, asks for confirmation and runs DeleteDatabaseCommand. On
 * success it removes the profile from both the login data and the local list. Whenever the command
 * was attempted, it broadcasts ToolkitRefreshProfiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.DatabaseToolkit.DataCommands;
using prironor.DatabaseToolkit.Messages;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.DatabaseToolkit.ViewModels
{
	public class DeleteDatabaseViewModel : ToolkitUserControlViewModelBase
	{
		private readonly LoginDto _loginData;
		private BindingList<DatabaseProfileDto> _localDatabaseProfileList;
		private DatabaseProfileDto _selectedDatabaseProfile;

		private DeleteDatabaseDto _deleteSettings;

		public DeleteDatabaseViewModel(VmServicePkg svcPkg, LoginDto loginData) :
			base(svcPkg, ToolkitToolType.DeleteDatabase)
		{
			_loginData = loginData;
		}

		#region Properties

		public BindingList<DatabaseProfileDto> LocalDatabaseProfileList
		{
			get => _localDatabaseProfileList;
			set => SetValue(ref _localDatabaseProfileList, value, false);
		}

		public DatabaseProfileDto SelectedDatabaseProfile
		{
			get => _selectedDatabaseProfile;
			set
			{
				SetValue(ref _selectedDatabaseProfile, value, false);
				// DeleteSettings is created in OnInitialize, so setting a profile before
				// initialization dereferences null.
				DeleteSettings.DatabaseProfile = value;
			}
		}

		public DeleteDatabaseDto DeleteSettings
		{
			get => _deleteSettings;
			set => SetValue(ref _deleteSettings, value, false);
		}

		public bool IsRunToolAllowed => SelectedDatabaseProfile != null;

		#endregion

		protected override IResult OnInitialize(object[] args)
		{
			DeleteSettings = new DeleteDatabaseDto();
			SetupLists();

			// Any change to the settings object may change whether the tool can run, so the bound
			// button state is refreshed.
			DeleteSettings.PropertyChanged += (e, p) => { RaisePropertyChanged(nameof(IsRunToolAllowed)); };
			return new prironor.Shared.Results.Ok();
		}

		public override void RunTool()
		{
			// ValidateChildren runs the parent control's validators, so an invalid form stops here
			// before any confirmation is shown.
			if (!IsRunToolAllowed || !ParentControl.ValidateChildren())
			{
				return;
			}

			// Fire-and-forget call; exceptions from the command are caught inside the async
			// method.
			DeleteDatabaseAsync();
		}

		public override void ResetTool()
		{
			// The list is rebuilt from the current login data, so profiles removed by an earlier
			// delete no longer appear.
			SetupLists();
			DeleteSettings.ConfirmationText = null;
			DeleteSettings.DatabaseProfile = null;
			RaisePropertyChanged(nameof(IsRunToolAllowed));
			ClearResults();
		}

		private void SetupLists()
		{
			//Build list of profiles on the local server, so only local databases can be deleted.
			var profileList = new BindingList<DatabaseProfileDto>();
			foreach (DatabaseProfileDto profile in _loginData.DatabaseProfiles)
			{
				if (!string.IsNullOrEmpty(profile.ServerAddress) &&
					profile.ServerAddress.Equals("localhost", StringComparison.OrdinalIgnoreCase))
				{
					profileList.Add(profile);
				}
			}

			LocalDatabaseProfileList = new BindingList<DatabaseProfileDto>(profileList);
		}

		private async void DeleteDatabaseAsync()
		{
			ClearResults();

			DataSvc.SetUseServerCredentials();

			// False means the user cancelled the active-database warning, so nothing is deleted.
			if (!WarnIfActiveDatabase(SelectedDatabaseProfile))
			{
				return;
			}

			// The second prompt shows the profile name; declining it ends the method before the
			// busy state is set.
			bool confirmed = InputSvc.DeleteDatabase(SelectedDatabaseProfile.ProfileName);

			if (!confirmed)
			{
				return;
			}

			IToolkitUserControl parentUserControl = ParentControl as IToolkitUserControl;
			bool deleted = false;

			SetBusyOn(false);
			// A progress value of 0 makes the bar visible; later -1 hides it again.
			parentUserControl?.UpdateProgressBarAction.Invoke(0, "Preparing...");

			try
			{
				var command = new DeleteDatabaseCommand(SelectedDatabaseProfile);

				IResult result = await DataSvc.CommandAsync(command);
				if (result.IsError)
				{
					parentUserControl?.UpdateResultTextAction.Invoke(false, "Failed");
					ExceptionSvc.HandleErrorResult(result);
					return;
				}

				deleted = true;
				parentUserControl?.UpdateResultTextAction.Invoke(true,
					$"Database \"{SelectedDatabaseProfile.ProfileName}\" deleted successfully.");
			}
			catch (System.Exception e)
			{
				ExceptionSvc.HandleException(e);
			}
			finally
			{
				SetBusyOff();
				// -1 tells the progress callback to hide the bar and clear its text.
				parentUserControl?.UpdateProgressBarAction.Invoke(-1, string.Empty);

				// Runs in the finally, but the profile is removed from both lists only when the
				// delete succeeded.
				if (deleted && SelectedDatabaseProfile != null)
				{
					var profile =
						_loginData.DatabaseProfiles.FirstOrDefault(p => p.ProfileName == SelectedDatabaseProfile.ProfileName);
					if (profile != null) _loginData.DatabaseProfiles.Remove(profile);

					LocalDatabaseProfileList.Remove(SelectedDatabaseProfile);
					// The setter also clears DeleteSettings.DatabaseProfile, which turns
					// IsRunToolAllowed false.
					SelectedDatabaseProfile = null;
				}

				DeleteSettings.ConfirmationText = null;
				RaisePropertyChanged(nameof(IsRunToolAllowed));

				// Sent after failures too, so listening views reload their profile lists.
				Messenger.Default.Send(new ToolkitRefreshProfiles());
			}
		}
	}
}
