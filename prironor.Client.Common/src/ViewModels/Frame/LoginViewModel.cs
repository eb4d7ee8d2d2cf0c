/*
 * Drives the login dialog: OnInitialize fills the profile list and any automatic credentials from
 * a LoginDto, and AutoLoginOrShowLast either starts a login at once or falls back to the last user
 * and profile. Login validates input, confirms beta use, runs the login command on a deep clone of
 * the chosen profile, then loads the license and checks seats before running the startup commands.
 * The outcome goes out as LicenseAppliedMessage and LoginResultMessage. The LicenseDto and
 * LoginDto come from the caller and are changed in place; profile edits and password reset emails
 * are handled here too.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Forms;
using AgileObjects.AgileMapper;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.DataAccess.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.ViewData.ReportData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Frame
{
	public class LoginViewModel : MtViewModelBase
	{
		/// <summary>
		/// Raised only when a profile edit renames the selected profile, with null event args.
		/// </summary>
		public event EventHandler OnProfileModified;

		#region Fields

		private readonly LicenseDto _licenseDto;
		private readonly LoginDto _loginDto;
		private BindingList<DatabaseProfileDto> _databaseProfileList;
		private DatabaseProfileDto _selectedDatabaseProfile;
		private bool _isForgotPasswordLinkVisible;
		private string _userName;
		/// <summary>
		/// Held as a SecureString; the Password property converts to and from plain text on each
		/// access.
		/// </summary>
		private SecureString _password;
		private string _statusText;

		#endregion

		public LoginViewModel(VmServicePkg svcPkg, LicenseDto licenseDto, LoginDto loginDto) : base(svcPkg)
		{
			_licenseDto = licenseDto;
			_loginDto = loginDto;
		}

		public BindingList<DatabaseProfileDto> DatabaseProfileList
		{
			get { return _databaseProfileList; }
			set { SetValue(ref _databaseProfileList, value); }
		}

		public DatabaseProfileDto SelectedDatabaseProfile
		{
			get { return _selectedDatabaseProfile; }
			set
			{
				SetValue(ref _selectedDatabaseProfile, value);
				// IsModifyProfileVisible is computed from the selection, so it needs its own
				// change notice here.
				RaisePropertyChanged(nameof(IsModifyProfileVisible));
			}
		}

		/// <summary>
		/// True only for a selected profile that is not local; a null selection yields null, which
		/// does not equal false.
		/// </summary>
		public bool IsModifyProfileVisible =>
			SelectedDatabaseProfile?.IsLocalDatabase == false;

		public bool IsForgotPasswordLinkVisible
		{
			get { return _isForgotPasswordLinkVisible; }
			set { SetValue(ref _isForgotPasswordLinkVisible, value); }
		}

		[MaxLength(16)]
		public string UserName
		{
			get { return _userName; }
			set { SetValue(ref _userName, value); }
		}

		[MaxLength(30)]
		public string Password
		{
			get { return SecureStringService.ConvertSecureStringToString(_password); }
			set { SetValue(ref _password, SecureStringService.ConvertToSecureString(value)); }
		}

		private string BetaText => ApplicationService.IsBeta ? " (Beta)" : string.Empty;
		public string VersionText => "Version: " + ApplicationService.ApplicationVersion.VersionStringShort + " " + BetaText;
		public string FullVersionToolTipText => "Application: " + ApplicationService.ApplicationVersion.VersionString + " " + BetaText
												+ "\nDatabase: " + ApplicationService.RequiredDatabaseVersion.VersionString
												+ "\nReleased: " + ApplicationService.ReleaseDate.ToShortDateString();

		public string CustomVersionText => !ApplicationService.IsCustomized ? string.Empty : "(Custom: " + ApplicationService.Customization.Version + ")";
		public Image Logo => !ApplicationService.IsProfessionalVersion ? Images.ImageSplashLogoStd : Images.ImageSplashLogoPro;

		public string StatusText
		{
			// Reads "Ready..." until a status has been set.
			get { return _statusText ?? "Ready..."; }
			set { SetValue(ref _statusText, value); }
		}

		public bool IsLoginAllowed => ParentControl.ValidateChildren();

		public void UpdateStatusText(string text)
		{
			ParentControl.ChangeUiThread(() => { StatusText = text; }); // On the UI thread, update the status text property and then..
			Application.DoEvents(); // Give up the UI thread to to a few events so that the UI can update immediately
		}

		protected override IResult OnInitialize(object[] args)
		{
			// A null LoginDto, a null profile list or an empty one all end initialisation with an
			// error result.
			if (_loginDto?.DatabaseProfiles == null ||
			    !_loginDto.DatabaseProfiles.Any())
			{
				return new AppError("No databases found. Please use the Database Toolkit to create or restore a database for use.");
			}

			DatabaseProfileList = _loginDto.DatabaseProfiles;
			UserName = _loginDto.AutoUser;
			Password = _loginDto.AutoPassword;
			if (!string.IsNullOrEmpty(_loginDto.AutoProfileName))
			{
				// A name with no match leaves the selection null, which AutoLoginOrShowLast then
				// fills from the last used profile.
				SelectedDatabaseProfile = DatabaseProfileList.FirstOrDefault(p => p.ProfileName == _loginDto.AutoProfileName);
			}
			return new Ok();
		}

		/// <summary>
		/// Returns true when a login was started, not when it succeeded, since Login runs
		/// asynchronously and reports only through messages.
		/// </summary>
		public bool AutoLoginOrShowLast()
		{
			if (!string.IsNullOrEmpty(UserName) &&
			    !string.IsNullOrEmpty(Password) &&
			    SelectedDatabaseProfile != null)
			{
				Login();
				return true;
			}
			if (string.IsNullOrEmpty(UserName))
			{
				UserName = _loginDto.LastUser;
			}
			if (SelectedDatabaseProfile == null)
			{
				SelectedDatabaseProfile = DatabaseProfileList.FirstOrDefault(p => p.ProfileName == _loginDto.LastProfileName);
			}
			return false;
		}

		/// <summary>
		/// Declared async void, so callers cannot await it; the outcome is seen only through the
		/// messages sent at the end.
		/// </summary>
		public async void Login()
		{
			IsForgotPasswordLinkVisible = false;
			if (!IsLoginAllowed) { return; }
			if (!ShowBetaConfirmation()) { return; }
			if (SelectedDatabaseProfile == null)
			{
				Messenger.Default.Send(new NotificationOkMessage("Please choose a database."));
				return;
			}
			// The user name is written onto the selected profile itself, while the password goes
			// only onto the clone handed to the command.
			SelectedDatabaseProfile.AppUserName = UserName;
			var clone = Mapper.DeepClone(SelectedDatabaseProfile);
			clone.AppPassword = SecureStringService.ConvertToSecureString(Password ?? string.Empty);
			var loggedInUserId = -1; // whomever logged us in
			var isLoggedIn = false;  // (us) and are we allowed for licensing
			SetBusyOn(false);
			try
			{
				var result = await DataSvc.CommandAsync(new LoginCommand(clone, UpdateStatusText));
				if (result.IsError)
				{
					ExceptionSvc.HandleErrorResult(result);
					// A LoginError also reveals the forgot-password link, which is hidden again at
					// the top of each attempt.
					if (result is LoginError) { IsForgotPasswordLinkVisible = true; }
					return;
				}
				// Success needs a return value that parses as an int user id; otherwise the
				// messages below go out with -1 and false.
				if (int.TryParse(result.OkReturnValue?.ToString(), out var userId))
				{
					// License and seats are checked before the startup commands run; if that check
					// fails the user id stays -1.
					isLoggedIn = await LoadLicenseForLogin();
					if (isLoggedIn)
					{
						loggedInUserId = userId;
						result = await DataSvc.CommandAsync(new StartupProcessDriverCommand()); // Build the process driver
						// An error here returns from inside the try, so finally clears the busy
						// state but neither result message is sent.
						if (result.IsError) { ExceptionSvc.HandleErrorResult(result); return; }
						result = await DataSvc.CommandAsync(new StartupMiscSettingsCommand());
						if (result.IsError) { ExceptionSvc.HandleErrorResult(result); return; }
					}
				}
			}
			catch (Exception e)
			{
				ExceptionSvc.HandleException(e);
			}
			finally
			{
				SetBusyOff();
			}
			// Reached after success, after a non-int return value, or after a caught exception, in
			// which case isLoggedIn may still be false.
			Messenger.Default.Send(new LicenseAppliedMessage(_licenseDto));
			Messenger.Default.Send(new LoginResultMessage(loggedInUserId, isLoggedIn, SelectedDatabaseProfile.ProfileName));
		}

		private async Task<bool> LoadLicenseForLogin()
		{
			// The license data is rebuilt from the database preferences on every login, replacing
			// whatever the DTO held.
			_licenseDto.Clear();
			var pref = DataSvc.GetPreference(Preference.LicenseKey);
			_licenseDto.LicenseKey = SecureStringService.ConvertToSecureString(pref.PreferenceValue);
			pref = DataSvc.GetPreference(Preference.OrganizationName);
			_licenseDto.Licensee = pref.PreferenceValue;
			RegistryHelper.StoreCurrentLicensee(_licenseDto.Licensee);
			// The reader derives expiry date, remaining days and seat count from the key set on
			// it.
			var reader = new prironor.Common.Reader();
			reader.SetKey(_licenseDto.LicenseKey);
			_licenseDto.ExpireDate = reader.GetExpiryDate();
			// With no free seat the login fails and the last-login fields below are left
			// unchanged.
			if (!GetAreSeatsAvailable())
			{
				UpdateStatusText("No Available Seats");
				return false;
			}
			_licenseDto.DaysRemaining = reader.GetRemainingDays();
			_loginDto.LastLoginDate = DateTime.Now;
			_loginDto.LastUser = UserName;
			_loginDto.LastProfileName = SelectedDatabaseProfile.ProfileName;
			// A failed save of the last-login data is reported but does not stop the login.
			var result = await DataSvc.UpdateAsync(_loginDto);
			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
			}
			UpdateStatusText("Login Successful");
			return true;
		}

		public void Cancel()
		{
			Messenger.Default.Send(new ForceApplicationExitMessage());
		}

		public void ModifyDatabaseProfile()
		{
			// A null or local profile cannot be modified, the same rule IsModifyProfileVisible
			// uses.
			if (SelectedDatabaseProfile?.IsLocalDatabase ?? true) { return; }
			var previousProfile = SelectedDatabaseProfile.ProfileName;
			var vdata = new ViewDataTDto<DatabaseProfileDto>(SelectedDatabaseProfile);
			if (ViewSvc.OpenDialogWithParm("ModifyDatabaseProfileView", vdata, ParentForm) == DialogResult.OK)
			{
				// Only a rename raises OnProfileModified; other edits keep the dialog open.
				if (!SelectedDatabaseProfile.ProfileName.Equals(previousProfile, StringComparison.Ordinal))
				{
					OnProfileModified?.Invoke(this, null); // Force a close
				}
			}
		}

		public void SendForgotPasswordEmail()
		{
			if (!IsLoginAllowed) { return; }
			// Confirm
			if (!InputSvc.ResetPassword()) { return; }
			Log.Info("Password reset requested by " + UserName);
			// The connection check comes before any database change, so no password is replaced
			// while offline.
			if (!InternetHelper.IsInternetConnectionAvailable(true)) { return; }
			// Set user to new password
			var forgotPwd = DataSvc.Get<ForgotPwdDto>(UserName);
			// A zero UserSecId is taken to mean that no active user matched the name.
			if (forgotPwd.UserSecId == 0)
			{
				Messenger.Default.Send(new NotificationOkMessage("No active user information found. Contact your administrator to reset this password manually."));
				return;
			}
			if (string.IsNullOrEmpty(forgotPwd.UserEmail))
			{
				Messenger.Default.Send(new NotificationOkMessage("No email address is set for the active user. Contact your administrator to reset this password manually."));
				return;
			}
			using (new CursorWait(false))
			{
				// The new password is hashed and stored before any email is attempted.
				var password = SecureStringService.ConvertToSecureString(StringHelpers.GenerateRandomPassword());
				forgotPwd.UpdatedDate = DateTime.Now;
				forgotPwd.SecurePass = password;
				forgotPwd.Userpass = PasswordHashingService.CreateHash(password);
				var result = DataSvc.Update(forgotPwd);
				if (result.IsError)
				{
					ExceptionSvc.HandleErrorResult(result);
					return;
				}
			}
			// Send Email
			using (ISupportEmailService supportEmailSvc = new SupportEmailService(DataSvc)) {
				using (new CursorWait(false))
				{
					try
					{
						var emailResult = supportEmailSvc.SendPasswordResetEmail(forgotPwd);
						// An error result closes the form just as a success does, while an
						// exception keeps the form open and shows a notice.
						if (emailResult.IsError)
						{
							ExceptionSvc.HandleErrorResult(emailResult);
							ParentForm?.Close();
							return;
						}
						var maskedEmail = GetMaskedEmail(forgotPwd.UserEmail);
						Messenger.Default.Send(new NotificationOkMessage("Password reset email sent to \"" + maskedEmail + "\""));
						ParentForm?.Close();
					}
					catch
					{
						Messenger.Default.Send(new NotificationOkMessage("Email could not be sent. Please contact your administrator."));
					}
				}
			}
		}

		private string GetMaskedEmail(string email)
		{
			var chars = email.ToCharArray();
			for (var i = 0; i < chars.Length; i++)
			{
				if (i != 0    &
				    i < chars.Length - 4 & 
				    chars[i] != '@')
				{
					chars[i] = '*';
				}
			}
			return new string(chars);
		}

		/// <summary>
		/// The seat count is read from the key only while the DTO still holds zero, and is then
		/// kept on the DTO for later calls.
		/// </summary>
		private bool GetAreSeatsAvailable()
		{
			var localIp = IpService.GetLocalIpAddress();
			if (localIp == "0.0.0.0") { Log.Warn("Unable to determine machine IP address for user."); }
			var logged = DataSvc.Get<LoggedInUserCountDto>(localIp);
			if (_licenseDto.Seats == 0)
			{
				var reader = new prironor.Common.Reader();
				reader.SetKey(_licenseDto.LicenseKey);
				_licenseDto.Seats = reader.GetSeatCount();
			}
			// Zero active users always passes, even with zero seats. With 3 seats and 3 active
			// users the seats dialog opens, and the count is read again only if that dialog
			// returns OK.
			if (logged.ActiveUserCount == 0) { return true; }
			if (logged.ActiveUserCount < _licenseDto.Seats) { return true; }
			if (ViewSvc.OpenDialog("SeatsNoticeView", ParentForm) != DialogResult.OK) { return false; }
			logged = DataSvc.Get<LoggedInUserCountDto>(localIp);
			if (logged.ActiveUserCount == 0) { return true; }
			return logged.ActiveUserCount < _licenseDto.Seats;
		}

		/// <summary>
		/// Non-beta builds skip this. A beta build prompts at most once a day: the date of the last
		/// accepted prompt is kept in the user registry and compared with today.
		/// </summary>
		private bool ShowBetaConfirmation()
		{
			if (!ApplicationService.IsBeta) { return true; }
			bool result;
			var mustShow = false;
			try
			{
				var key = RegistryHelper.GetUserRegistryKey("Beta");
				if (key != null)
				{
					var lastRun = RegistryHelper.GetValueForSubkey(key, "LastPrompt", null)?.ToString();
					// An unreadable or missing date counts as never having been prompted.
					if (!DateTime.TryParse(lastRun, out var dtmLastRunTime)) { mustShow = true; }
					else if (dtmLastRunTime != DateTime.Today) { mustShow = true; }
				} 
				else
					mustShow = true; // key was null
				if (!mustShow) { result = true; }
				else
				{
					result = InputSvc.ConfirmBetaSoftware();
					if (result) { RegistryHelper.SetValueForSubkey(key, "LastPrompt", DateTime.Today.ToShortDateString()); }
				}
			}
			catch (Exception e)
			{
				// Any exception during the registry work still lets the login go on.
				Log.Error(e, "Unable to write LastPrompt registry key for beta.");
				result = true;
			}
			return result;
		}
	}
}
