/*
 * Edits the connection settings of a hosted database profile in one of two modes, fixed by the
 * constructor used. In CreateProfile mode the settings start with a default profile name. RunTool
 * then passes them to HostedDatabaseHelper and, on success, announces the new profile with a
 * WelcomeProfileReadyMessage. In ModifyProfile mode OnInitialize copies the given
 * DatabaseProfileDto into HostingSettings, and ModifyProfile writes the edits back to it with two
 * UpdateDatabaseProfileCommand calls. IsSaveAllowed is re-raised on every HostingSettings change,
 * but that subscription is made only after the initial values are loaded.
 */
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.Helpers;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using System;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class WelcomeHostedViewModel : MtViewModelBase
    {
        #region private fields and enums

        /// <summary>
        /// Chosen once by the constructor and read only by OnInitialize.
        /// </summary>
        private enum ProcessMode { CreateProfile, ModifyProfile }

        private readonly ProcessMode _mode;
        private readonly Action<int, string> _updateProgressBarAction;
        /// <summary>
        /// Set only by the modification constructor; ModifyProfile changes this same instance.
        /// </summary>
        private readonly DatabaseProfileDto _existingProfileDto;
        private HostedDatabaseDto _hostingSettings;
        private bool _isHostingServer;

        #endregion

        #region Ctors
        /// <summary>
        /// Used when we are in profile creation mode
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="updateProgressBarAction"></param>
        public WelcomeHostedViewModel(VmServicePkg svcPkg, Action<int, string> updateProgressBarAction) : base(svcPkg)
        {
            _updateProgressBarAction = updateProgressBarAction;
            _mode = ProcessMode.CreateProfile;
            InfoText = "Choose this option if you need to connect to a hosted database on another server.";
        }

        /// <summary>
        /// Used when we are in profile modification mode
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="profile"></param>
        public WelcomeHostedViewModel(VmServicePkg svcPkg, DatabaseProfileDto profile) : base(svcPkg)
        {
            _existingProfileDto = profile;
            _mode = ProcessMode.ModifyProfile;
            InfoText = "Modify the profile as necessary and save to return to the Login window.";
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Text that differs between the two constructors and is fixed for the life of the
        /// instance.
        /// </summary>
        public string InfoText { get; }

        public HostedDatabaseDto HostingSettings
        {
            get => _hostingSettings;
            set => SetValue(ref _hostingSettings, value);
        }
        /// <summary>
        /// Requires a folder name, an IP address and a non-zero port. While IsHostingServer is on,
        /// it also requires both a server user name and a password. Example: a port of 0 makes it
        /// false no matter what else is filled in.
        /// </summary>
        public bool IsSaveAllowed
        {
            get
            {
                if (string.IsNullOrEmpty(HostingSettings.DatabaseFolderName)) return false;
                if (string.IsNullOrEmpty(HostingSettings.IpAddress)) return false;
                if (HostingSettings.PortNumber == 0) return false;
                if (IsHostingServer && !ServerUsernamePasswordSet()) return false;
                return true;
            }
        }

        /// <summary>
        /// Switching this off clears the stored server credentials, re-runs the parent control's
        /// validation and marks the settings dirty. Switching it on leaves the credentials as they
        /// are.
        /// </summary>
        public bool IsHostingServer
        {
            get => _isHostingServer;
            set
            {
                SetValue(ref _isHostingServer, value);
                if (value) return;
                HostingSettings.ServerUserName = null;
                HostingSettings.ServerPassword = null;
                ParentControl.ValidateChildren();
                HostingSettings.SetDirty();
            }
        }
        #endregion

        /// <summary>
        /// HostingSettings is created here, so every other member that reads it depends on
        /// OnInitialize having run.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            HostingSettings = new HostedDatabaseDto();

            switch (_mode)
            {
                case ProcessMode.CreateProfile:
                    HostingSettings.ProfileName = "My Hosted Data"; //initial profile name text
                    break;
                case ProcessMode.ModifyProfile:
                    LoadExistingProfile();
                    break;
                default:
                    break;
            }
            HostingSettings.PropertyChanged += (b, e) => RaisePropertyChanged(nameof(IsSaveAllowed));
            return new Ok();
        }

        /// <summary>
        /// Restores the default profile name and empties every other field; IsHostingServer keeps
        /// its value.
        /// </summary>
        public void ResetTool()
        {
            HostingSettings.ProfileName = "My Hosted Data"; //initial profile name text
            HostingSettings.DatabaseFolderName = null;
            HostingSettings.IpAddress = null;
            HostingSettings.PortNumber = 0;
            HostingSettings.ServerUserName = null;
            HostingSettings.ServerPassword = null;
            RaisePropertyChanged(nameof(IsSaveAllowed));
        }

        public void RunTool()
        {
            if (!IsSaveAllowed) return;
            if (!ParentControl.ValidateChildren()) return;
            CreateProfile();
        }

        public void ClearPassword() => HostingSettings.ServerPassword = null;

        /// <summary>
        /// The finally block clears busy state before the result is checked. Both the error and the
        /// success message are passed to ChangeUiThread.
        /// </summary>
        private async void CreateProfile()
        {
            var helper = new HostedDatabaseHelper(DataSvc, HostingSettings, _updateProgressBarAction);

            SetBusyOn();
            IResult result;
            try
            {
                result = await helper.CreateHostedDatabaseProfile();
            }
            finally
            {
                SetBusyOff();
            }

            if (result.IsError)
            {
                ParentControl.ChangeUiThread(() => ExceptionSvc.HandleErrorResult(result));
            }
            else
            {
                var msg = new WelcomeProfileReadyMessage(WelcomeActionEnum.NewProfile, DataSvc.CurrentDatabaseProfile);
                ParentControl.ChangeUiThread(() => Messenger.Default.Send(msg));
            }
        }

        /// <summary>
        /// First saves the existing profile with IsDeleted set. It then copies the edited settings
        /// onto that profile with IsDeleted cleared and saves it again. Each command failure is
        /// reported through ExceptionSvc and returns false without running the next step.
        /// </summary>
        public bool ModifyProfile()
        {
            _existingProfileDto.IsDeleted = true;
            var cmd1 = new UpdateDatabaseProfileCommand(_existingProfileDto);
            var result = DataSvc.Command(cmd1);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            RefreshExistingProfile();
            var cmd2 = new UpdateDatabaseProfileCommand(_existingProfileDto);
            result = DataSvc.Command(cmd2);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when both the server user name and the password are non-empty.
        /// </summary>
        private bool ServerUsernamePasswordSet()
        {
            if (string.IsNullOrEmpty(HostingSettings.ServerUserName)) return false;
            if (string.IsNullOrEmpty(HostingSettings.ServerPassword)) return false;
            return true;
        }

        /// <summary>
        /// Copies the stored profile into the edit fields. ServerPort must hold an integer string,
        /// because int.Parse throws otherwise; "5000" becomes 5000. Setting IsHostingServer to
        /// false runs its setter, which clears the credentials and marks the settings dirty.
        /// SetClean therefore comes last, so the loaded values count as unmodified.
        /// </summary>
        private void LoadExistingProfile()
        {
            HostingSettings.ProfileName = _existingProfileDto.ProfileName;
            HostingSettings.DatabaseFolderName = _existingProfileDto.DatabaseFolder;
            HostingSettings.IpAddress = _existingProfileDto.ServerAddress;
            HostingSettings.PortNumber = int.Parse(_existingProfileDto.ServerPort);
            HostingSettings.ServerUserName = _existingProfileDto.ServerUid;
            HostingSettings.ServerPassword = _existingProfileDto.ServerPwd;
            IsHostingServer = !string.IsNullOrEmpty(HostingSettings.ServerUserName);
            HostingSettings.SetClean();
        }

        /// <summary>
        /// Reverses LoadExistingProfile. The port goes back as text, SecureServerPassword is copied
        /// into SecureServerPwd, and IsDeleted is cleared so that the second update in
        /// ModifyProfile saves the profile with IsDeleted false.
        /// </summary>
        private void RefreshExistingProfile()
        {
            _existingProfileDto.ProfileName = HostingSettings.ProfileName;
            _existingProfileDto.DatabaseFolder = HostingSettings.DatabaseFolderName;
            _existingProfileDto.ServerAddress = HostingSettings.IpAddress;
            _existingProfileDto.ServerPort = HostingSettings.PortNumber.ToString();
            _existingProfileDto.ServerUid = HostingSettings.ServerUserName;
            _existingProfileDto.ServerPwd = HostingSettings.ServerPassword;
            _existingProfileDto.SecureServerPwd = HostingSettings.SecureServerPassword;
            IsHostingServer = !string.IsNullOrEmpty(HostingSettings.ServerUserName);
            _existingProfileDto.IsDeleted = false;
        }
    }
}
