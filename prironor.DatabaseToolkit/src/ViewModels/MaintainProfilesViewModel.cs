/*
 * Lets the user add, edit and delete database profiles by working on one HostedDatabaseDto buffer
 * (HostingSettings) rather than on the selected profile itself. Selecting a profile copies its
 * fields into the buffer through DisplayProfile, and CurrentMode then decides which fields are
 * enabled and whether Save is allowed. Every mode change re-raises those derived flags and reads
 * HostingSettings, so OnInitialize must create the buffer before setting the first mode.
 * SaveChangesAsync branches on CurrentMode and runs the matching data command. On success it
 * broadcasts ToolkitRefreshProfiles and reloads the list from the login data, keeping the
 * selection by profile name.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.Helpers;
using prironor.DatabaseToolkit.Messages;
using prironor.Mvvm.Messenging;

namespace prironor.DatabaseToolkit.ViewModels {
	public class MaintainProfilesViewModel : ToolkitUserControlViewModelBase {
		#region Members and constructor
		private readonly IDirectoryService _directorySvc;
		private readonly LoginDto _loginData;
		private BindingList<DatabaseProfileDto> _databaseProfileList;
		private DatabaseProfileDto _selectedDatabaseProfile;
		private HostedDatabaseDto _hostingSettings;
		private bool _isHostingServer = true;
		private bool _showPassword;
		/// <summary>
		/// True for profiles that are not local databases, and always true after AddProfile. It
		/// raises no change itself, so the flags that depend on it refresh only on the next
		/// CurrentMode assignment, which both AddProfile and DisplayProfile make right after
		/// setting it.
		/// </summary>
		private bool _isHostedProfile;
		private Mode _currentMode;

		public MaintainProfilesViewModel(VmServicePkg svcPkg, LoginDto loginDto, IDirectoryService directorySvc) : base(svcPkg, ToolkitToolType.MaintainProfilesView) {
			_loginData = loginDto;
			_directorySvc = directorySvc;
		}
		#endregion

		#region Public properties
		public BindingList<DatabaseProfileDto> DatabaseProfileList {
			get => _databaseProfileList;
			set => SetValue(ref _databaseProfileList, value);
		}

		public DatabaseProfileDto SelectedDatabaseProfile {
			get => _selectedDatabaseProfile;
			// The return value of SetValue is ignored, so DisplayProfile runs on every assignment,
			// even an unchanged one. That call ends in Ready mode, so picking a profile always
			// leaves Add or Edit.
			set {
				SetValue(ref _selectedDatabaseProfile, value);
				DisplayProfile(value);
				RaisePropertyChanged(nameof(IsEditDeleteButtonEnabled));
			}
		}

		public HostedDatabaseDto HostingSettings {
			get => _hostingSettings;
			set => SetValue(ref _hostingSettings, value);
		}

		/// <summary>
		/// Re-raised on each mode change and on every HostingSettings property change through
		/// HostingSettingsOnPropertyChanged.
		/// </summary>
		public bool IsSaveAllowed => GetIsSaveAllowed();

		public bool IsHostingServer {
			get => _isHostingServer;
			set {
				SetValue(ref _isHostingServer, value);
				// Turning the server login off wipes both credentials and marks the buffer dirty,
				// so this alone is enough to enable Save in Edit mode. ResetProfile undoes the
				// dirty mark with SetClean afterwards.
				if (value == false) {
					HostingSettings.ServerUserName = null;
					HostingSettings.ServerPassword = null;
					HostingSettings.SetDirty();
				}
			}
		}

		public bool ShowPassword {
			get => _showPassword;
			set => SetValue(ref _showPassword, value);
		}

		public bool IsProfileListEnabled => CurrentMode == Mode.Ready;

		public bool IsEditDeleteButtonEnabled => SelectedDatabaseProfile != null;

		public bool IsCancelButtonEnabled => IsCommonFieldsEnabled || IsHostingFieldsEnabled;

		/// <summary>
		/// AddProfile always sets _isHostedProfile to true, so in practice the Add branch here is
		/// always on.
		/// </summary>
		public bool IsCommonFieldsEnabled => CurrentMode == Mode.Edit || (CurrentMode == Mode.Add && _isHostedProfile);

		public bool IsHostingFieldsEnabled => _isHostedProfile && (CurrentMode == Mode.Add || CurrentMode == Mode.Edit);

		public Mode CurrentMode {
			get => _currentMode;
			set {
				SetValue(ref _currentMode, value);
				// These flags are computed from the mode and have no fields of their own, so each
				// mode change must announce them here or bound controls keep stale enabled states.
				RaisePropertyChanged(nameof(IsCommonFieldsEnabled));
				RaisePropertyChanged(nameof(IsHostingFieldsEnabled));
				RaisePropertyChanged(nameof(IsSaveAllowed));
				RaisePropertyChanged(nameof(IsCancelButtonEnabled));
				RaisePropertyChanged(nameof(IsProfileListEnabled));

				// Recomputed on every mode change from the buffer's credentials; a non-empty user
				// name is enough for this to be true.
				IsHostingServer = !string.IsNullOrEmpty(HostingSettings.ServerUserName);
			}
		}
		#endregion

		/// <summary>
		/// A new buffer is created on each initialization. Removing the handler before adding it
		/// leaves exactly one subscription on the instance.
		/// </summary>
		protected override IResult OnInitialize(object[] args) {
			HostingSettings = new HostedDatabaseDto();

			SetupLists();

			HostingSettings.PropertyChanged -= HostingSettingsOnPropertyChanged;
			HostingSettings.PropertyChanged += HostingSettingsOnPropertyChanged;

			CurrentMode = Mode.Ready;
		
			return new Ok();
		}

		/// <summary>
		/// SaveChangesAsync is async void, so RunTool returns as soon as the save reaches its first
		/// await.
		/// </summary>
		public override void RunTool() {
			if (!IsSaveAllowed || ParentControl.ValidateChildren() != true)
				return;

			SaveChangesAsync();
		}

		public override void ResetTool() {
			RaisePropertyChanged(nameof(IsSaveAllowed));
			ClearResults();
		}

		public void AddProfile() {
			// Setting the selection to null runs DisplayProfile(null), which resets the buffer
			// again and switches to Ready. The defaults are applied after that, and SetClean keeps
			// Save off until the user edits, because Add requires IsDirty.
			ResetProfile();
			SelectedDatabaseProfile = null;
			HostingSettings.ProfileName = "My Hosted Data";
			HostingSettings.IpAddress = string.Empty;
			HostingSettings.SetClean();
			_isHostedProfile = true;
			CurrentMode = Mode.Add;
		}

		public void EditProfile() => CurrentMode = Mode.Edit;

		public void DeleteProfile() {
			if (SelectedDatabaseProfile == null)
				return;
			
			// Local database profiles need an extra confirmation before deletion.
			if (SelectedDatabaseProfile.IsLocalDatabase && !InputSvc.DeleteLocalDatabaseProfile())
				return;
			
			ResetProfile();
			// SaveChangesAsync reads CurrentMode in its switch before its first await, so
			// restoring Ready on the next line does not change which branch runs.
			CurrentMode = Mode.Delete;
			SaveChanges();
			CurrentMode = Mode.Ready;
		}

		public void SaveChanges() => SaveChangesAsync();

		public void CancelChanges() {
			// Redisplaying the selected profile discards any edits in the buffer. DisplayProfile
			// already sets Ready, and the assignment below covers the case where nothing is
			// selected.
			ResetProfile();
			if (SelectedDatabaseProfile != null)
				DisplayProfile(SelectedDatabaseProfile);

			IsResultsVisible = false;
			CurrentMode = Mode.Ready;
		}

		public void ResetProfile() {
			HostingSettings.ProfileName = null;
			HostingSettings.DatabaseFolderName = null;
			HostingSettings.IpAddress = null;
			HostingSettings.PortNumber = 0;
			// Setting this to false also nulls the credentials and calls SetDirty. The SetClean
			// below cancels that mark.
			IsHostingServer = false;
			HostingSettings.ServerUserName = null;
			HostingSettings.ServerPassword = null;
			HostingSettings.SetClean();
			ShowPassword = false;
		}

		public void ClearServerPassword() {
			HostingSettings.ServerPassword = null;
		}

		private void SetupLists() {
			string currentProfile = null;
			if (SelectedDatabaseProfile != null)
				currentProfile = SelectedDatabaseProfile.ProfileName;

			// This assigns the login data's own BindingList, not a copy, so the Remove in the
			// delete branch also removes the profile from _loginData.DatabaseProfiles.
			DatabaseProfileList = _loginData.DatabaseProfiles;

			// The previous selection is restored by name. If the name no longer exists,
			// FirstOrDefault returns null and clears the selection.
			if (!string.IsNullOrEmpty(currentProfile))
				SelectedDatabaseProfile = DatabaseProfileList.FirstOrDefault(p => p.ProfileName == currentProfile);
		}

		private void DisplayProfile(DatabaseProfileDto profile) {
			ResetProfile();
			if (profile != null) {
				HostingSettings.ProfileName = profile.ProfileName;
				HostingSettings.DatabaseFolderName = profile.DatabaseFolder;
				HostingSettings.IpAddress = profile.ServerAddress;
				// Local profiles take the port the data service currently reports instead of the
				// stored ServerPort, which the edit branch saves as empty for them. For other
				// profiles, a ServerPort of "3306" becomes 3306, and int.Parse throws on an empty
				// or non-numeric value.
				HostingSettings.PortNumber = profile.IsLocalDatabase ? DataSvc.CurrentLocalServerPort : int.Parse(profile.ServerPort);
				HostingSettings.ServerUserName = profile.ServerUid;
				HostingSettings.ServerPassword = profile.ServerPwd;
				IsHostingServer = !string.IsNullOrEmpty(HostingSettings.ServerUserName);
				_isHostedProfile = !profile.IsLocalDatabase;
			
				// Marked clean after copying, so merely displaying a profile never counts as an
				// edit.
				HostingSettings.SetClean();
			}

			CurrentMode = Mode.Ready;
		}
		
		/// <summary>
		/// Ready mode never gets past the first check, because GetIsSaveAllowed returns false for
		/// it. Therefore result, which starts as Ok, is always set by one of the three branches or
		/// by the folder check.
		/// </summary>
		private async void SaveChangesAsync() {
			if (!IsSaveAllowed)
				return;

			ClearResults();

			// A refusal here returns before the busy state is set, so nothing needs undoing.
			if (!WarnIfActiveDatabase(SelectedDatabaseProfile))
				return;

			var toolkitUserControl = ParentControl as IToolkitUserControl;
			
			SetBusyOn();
			toolkitUserControl?.UpdateProgressBarAction(0, "Preparing...");

			var result = new Ok() as IResult;
			try {
				switch (CurrentMode) {
					case Mode.Add:
						if (HostingSettings.IsLocalDatabase) {
							// Make sure specified database already exists
							string dataFolder = _directorySvc.GetServerDataDirectory(true);
							// The database folder must already exist under the server data
							// directory. Breaking out of the switch leaves this AppError as the
							// result.
							string checkDirectory = Path.Combine(dataFolder, HostingSettings.DatabaseFolderName);
							if (!Directory.Exists(checkDirectory)) {
								result = new AppError("The specified database \"" + HostingSettings.DatabaseFolderName + "\" does not exist on this computer.");
								break;
							}
						}

						var hostedDatabaseHelper = new HostedDatabaseHelper(DataSvc, HostingSettings, toolkitUserControl?.UpdateProgressBarAction);
						result = await hostedDatabaseHelper.CreateHostedDatabaseProfile();
						break;

					case Mode.Edit:
						// On a rename, the record under the old name is marked deleted first. If
						// that fails, the break stops before the selected profile is modified.
						if (!SelectedDatabaseProfile.ProfileName.Equals(HostingSettings.ProfileName)) {
							result = await DeleteProfileAsync(SelectedDatabaseProfile.ProfileName);
							if (result.IsError)
								break;
						}

						// The selected profile is overwritten in place before the update command
						// runs, so the in-memory profile keeps these values even if the command
						// then fails.
						SelectedDatabaseProfile.ProfileName = HostingSettings.ProfileName;
						SelectedDatabaseProfile.DatabaseFolder = HostingSettings.DatabaseFolderName;
						SelectedDatabaseProfile.ServerAddress = HostingSettings.IpAddress;
						SelectedDatabaseProfile.ServerPort = HostingSettings.IsLocalDatabase ? string.Empty : HostingSettings.PortNumber.ToString();
						SelectedDatabaseProfile.ServerUid = HostingSettings.ServerUserName;
						SelectedDatabaseProfile.ServerPwd = HostingSettings.ServerPassword;

						var updateCmd = new UpdateDatabaseProfileCommand(SelectedDatabaseProfile);
						result = await DataSvc.CommandAsync(updateCmd);
						break;

					case Mode.Delete:
						result = await DeleteProfileAsync(SelectedDatabaseProfile.ProfileName);
						// The profile is removed from the list only after a successful delete.
						// Clearing the selection runs DisplayProfile(null), which empties the
						// buffer.
						if (result.IsOk) {
							DatabaseProfileList.Remove(SelectedDatabaseProfile);
							SelectedDatabaseProfile = null;
						}
						break;
				}
			}
			finally {
				// Runs even if a command throws, so the busy state and progress bar are always
				// reset.
				SetBusyOff();
				toolkitUserControl?.UpdateProgressBarAction(-1, string.Empty);
			}


			if (result.IsError) {
				toolkitUserControl?.UpdateResultTextAction(false, "Failed");
				ExceptionSvc.HandleErrorResult(result);
			}
			else {
				Messenger.Default.Send(new ToolkitRefreshProfiles());
				// After an edit, SetupLists reselects by the new name that was written into
				// SelectedDatabaseProfile. After an add, nothing is selected to restore.
				SetupLists();
				toolkitUserControl?.UpdateResultTextAction(true, "Profile changes saved successfully.");
				CurrentMode = Mode.Ready;
			}
		}

		private async Task<IResult> DeleteProfileAsync(string profileName) {
			// A delete is sent as an update carrying only the profile name and IsDeleted set to
			// true.
			var deleteCmd = new UpdateDatabaseProfileCommand(new DatabaseProfileDto { ProfileName = profileName, IsDeleted = true });
			return await DataSvc.CommandAsync(deleteCmd);
		}

		private bool ServerUsernamePasswordSet() {
			return !(string.IsNullOrEmpty(HostingSettings.ServerUserName) || string.IsNullOrEmpty(HostingSettings.ServerPassword));
		}

		public enum Mode {
			Add,
			Edit,
			Delete,
			Ready,
		}

		/// <summary>
		/// In Add mode, every connection field is required, and credentials are needed only when
		/// IsHostingServer is on. For example, a profile with a name, folder, address, port 3306
		/// and a user name but an empty password is rejected while IsHostingServer is true. Edit
		/// mode checks only that the buffer is dirty and has a name. Delete mode needs only a
		/// selection.
		/// </summary>
		private bool GetIsSaveAllowed() {
			switch (CurrentMode) {
				case Mode.Add:
					return HostingSettings.IsDirty
						&& !string.IsNullOrEmpty(HostingSettings.ProfileName)
						&& !string.IsNullOrEmpty(HostingSettings.DatabaseFolderName)
						&& !string.IsNullOrEmpty(HostingSettings.IpAddress)
						&& HostingSettings.PortNumber > 0
						&& ((IsHostingServer && ServerUsernamePasswordSet()) || !IsHostingServer);

				case Mode.Edit:
					return HostingSettings.IsDirty
						&& !string.IsNullOrEmpty(HostingSettings.ProfileName);

				case Mode.Delete:
					return SelectedDatabaseProfile != null;

				default:
					return false;
			}
		}

		private void HostingSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs e) => RaisePropertyChanged(nameof(IsSaveAllowed));
	}
}
