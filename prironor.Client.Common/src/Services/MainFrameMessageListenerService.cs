/*
 * Connects application-wide messenger messages to the main MDI frame. Initialize must run first:
 * it stores the frame, casts it to a WinForms Form and registers every handler, and most handlers
 * then open a modal dialog by view name with that form as owner. The database toolkit and server
 * utility handlers ask the input service for permission, purge records in delete status, start a
 * separate executable and force the application to exit. A login result turns on event logging
 * from a preference, or turns it off. Event log messages are written to the database only while
 * that flag is on.
 */
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using prironor.Client.Common.Helpers;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;
using prironor.Shared.Services;

namespace prironor.Client.Common.Services
{
    [Export(typeof(IMainFrameMessageListenerService))]
    public class MainFrameMessageListenerService : MtServiceBase, IMainFrameMessageListenerService
    {
        #region Constructor and properties

        private readonly IViewService _viewSvc;
        private readonly IExceptionService _exceptionSvc;
        private readonly IInputService _inputSvc;
        /// <summary>
        /// Both frame fields stay null until Initialize runs; the dialog handlers pass
        /// _mainFrameForm as the owner window, so they depend on Initialize having been called.
        /// </summary>
        private IMtView _mainFrame;
        private Form _mainFrameForm;
        /// <summary>
        /// Gates ProcessEventLogMessage. It is loaded from the EnableEventLog preference after a
        /// successful login and again after the event log dialog closes without Cancel, and set to
        /// false on a failed login.
        /// </summary>
        private bool _eventLogEnabled;
        /// <summary>
        /// Holds the IsLoggedIn flag of the latest login result; in this class it is read only
        /// inside the login handler.
        /// </summary>
        private bool _isLoginComplete;

        /// <summary>
        /// Not injected; it is resolved from MEF on first use in DeleteRecordsInDeleteStatus and
        /// reused after that.
        /// </summary>
        private IAutoDeleteService _autoDeleteSvc;

        /// <summary>
        /// MEF supplies these services when it builds the single exported instance.
        /// </summary>
        [ImportingConstructor]
        public MainFrameMessageListenerService(IViewService viewSvc, IExceptionService exceptionSvc, IInputService inputSvc, IDataService dataSvc)
        {
            _viewSvc = viewSvc;
            _exceptionSvc = exceptionSvc;
            _inputSvc = inputSvc;
            DataSvc = dataSvc;
        }

        private IDataService DataSvc { get; }

        #endregion

        #region Initialization and message handling

        public void Initialize(IMtView mainMdiFrame)
        {
            _mainFrame = mainMdiFrame;
            // The cast throws InvalidCastException if the view passed in is not a Form.
            _mainFrameForm = (Form) _mainFrame;

            // Register message handlers
            Messenger.Default.Register<LoginResultMessage>(this, ProcessLoginResultMessage);
            Messenger.Default.Register<ActionOpenEventLogMessage>(this, ProcessActionOpenEventLogMessage);
            Messenger.Default.Register<ActionMaintainSystemListsMessage>(this, ProcessActionMaintainSystemListsMessage);
            Messenger.Default.Register<ActionMaintainPreferencesMessage>(this, ProcessActionMaintainPreferencesMessage);
            Messenger.Default.Register<ActionMaintainSecurityGroupsMessage>(this, ProcessActionMaintainSecurityGroupsMessage);
            Messenger.Default.Register<ActionViewSecuritySettingsMessage>(this, ProcessActionViewSecuritySettingsMessage);
            Messenger.Default.Register<ActionMaintainUsersMessage>(this, ProcessActionMaintainUsersMessage);
            Messenger.Default.Register<ActionViewProgramInfoMessage>(this, ProcessActionViewProgramInfoMessage);
            Messenger.Default.Register<ActionViewLicenseInfoMessage>(this, ProcessActionViewLicenseInfoMessage);
            Messenger.Default.Register<ActionOpenDatabaseToolkitMessage>(this, ProcessActionOpenDatabaseToolkitMessage);
            Messenger.Default.Register<ActionOpenServerUtilityMessage>(this, ProcessActionOpenServerUtilityMessage);
            Messenger.Default.Register<ActionChangePasswordMessage>(this, ProcessActionChangePasswordMessage);
            Messenger.Default.Register<ActionViewLockedRecordsMessage>(this, ProcessActionViewLockedRecordsMessage);
            Messenger.Default.Register<ActionShowActiveUsersMessage>(this, ProcessActionShowActiveUsersMessage);
            Messenger.Default.Register<ExitApplicationMessage>(this, ProcessExitAppMessage);
            Messenger.Default.Register<EventLogMessage>(this, ProcessEventLogMessage);
            Messenger.Default.Register<ActionImportDataMessage>(this, ProcessActionImportDataMessage);
            Messenger.Default.Register<ActionOpenDepositsMessage>(this, ProcessActionOpenDepositsMessage);
            Messenger.Default.Register<ActionOpenToDoListMessage>(this, ProcessActionOpenToDoListMessage);
            Messenger.Default.Register<ActionPrinterSetupMessage>(this, ProcessActionPrinterSetupMessage);
            Messenger.Default.Register<CheckForUpdatesMessage>(this, ProcessCheckForUpdatesMessage);
            // This handler is registered with an extra argument of 921, unlike the other
            // registrations, which take only the recipient and the callback.
            Messenger.Default.Register<PreferenceSavedMessage>(this, 921, ProcessMiddleInitialPrefChange);
        }

        #region Create view messages

        private void ProcessActionOpenEventLogMessage(ActionOpenEventLogMessage msg)
        {
            var dr = _viewSvc.OpenDialog("EventLogView", _mainFrameForm);
            // Any result other than Cancel re-reads the preference, because the dialog may have
            // changed whether event logging is enabled.
            if (dr != DialogResult.Cancel)
            {
                // An update may have occurred
                SetEventLogStatus();
            }
        }

        private void ProcessActionMaintainSystemListsMessage(ActionMaintainSystemListsMessage msg)
        {
            _viewSvc.OpenDialog("SystemListsView", _mainFrameForm);
        }

        private void ProcessActionMaintainPreferencesMessage(ActionMaintainPreferencesMessage msg)
        {
            _viewSvc.OpenDialog("PreferencesView", _mainFrameForm);
        }

        private void ProcessActionMaintainSecurityGroupsMessage(ActionMaintainSecurityGroupsMessage msg)
        {
            _viewSvc.OpenDialog("SecurityGroupAssignmentView", _mainFrameForm);
        }

        private void ProcessActionViewSecuritySettingsMessage(ActionViewSecuritySettingsMessage msg)
        {
            _viewSvc.OpenDialog("SecurityGroupDisplayView", _mainFrameForm);
        }

        private void ProcessActionMaintainUsersMessage(ActionMaintainUsersMessage msg)
        {
            _viewSvc.OpenDialog("UsersMaintView", _mainFrameForm);
        }

        private void ProcessActionViewProgramInfoMessage(ActionViewProgramInfoMessage msg)
        {
            _viewSvc.OpenDialog("ProgramInfoView", _mainFrameForm);
        }

        private void ProcessActionViewLicenseInfoMessage(ActionViewLicenseInfoMessage msg)
        {
            _viewSvc.OpenDialog("LicenseInfoView", _mainFrameForm);
        }

        private void ProcessActionViewLockedRecordsMessage(ActionViewLockedRecordsMessage msg)
        {
            _viewSvc.OpenDialog("LockedRecordsView", _mainFrameForm);
        }

        private void ProcessActionChangePasswordMessage(ActionChangePasswordMessage msg)
        {
            // Pairs the current user's security record with the self-change mode, so the dialog
            // edits the logged-in user's own password.
            var dto = new ViewDataTDto<UserSecDto>(
                DataSvc.Get<UserSecDto>(DataSvc.CurrentUserId),
                ChangePasswordMode.UserSelfChange);

            _viewSvc.OpenDialogWithParm("ChangePasswordView", dto, _mainFrameForm);
        }

        private void ProcessActionOpenDatabaseToolkitMessage(ActionOpenDatabaseToolkitMessage msg)
        {
            // The order matters: the input service must allow the switch, then the purge must
            // succeed. If either returns false, nothing is launched and the application keeps
            // running.
            if (!_inputSvc.ChangeToDatabaseToolkit()) return;    // Cancel if any user in database changes denied
            if (!DeleteRecordsInDeleteStatus()) return; // Cancel if records couldn't be deleted

            // Check for the program's presence
            var ps = Path.Combine(Directory.GetCurrentDirectory(), ApplicationService.ToolkitExeName);
            if (File.Exists(ps))
            {
                // The toolkit gets two space-separated arguments: the database folder name and the
                // integer value of the requested tool. For example, folder "Main" and tool value 2
                // give "Main 2".
                var si = $"{DataSvc.CurrentDatabaseFolderName} {(int)msg.ToolRequested}";
                // The process object is disposed right after Start; the started program keeps
                // running while this application shuts down.
                using (var psi = ProcessHelper.CreateFileOpenProcess(ps, si))
                    psi.Start();

                // Shut down application
                Messenger.Default.Send(new ForceApplicationExitMessage());
            }
            else
            {
                // When the executable is missing, a notification is shown and the application is
                // not closed.
                Messenger.Default.Send(new NotificationProgramNotFound(ApplicationService.ToolkitApplicationName));
            }
        }

        private void ProcessActionOpenServerUtilityMessage(ActionOpenServerUtilityMessage msg)
        {
            // Same sequence as the toolkit handler, but the server utility is started with no
            // arguments.
            if (!_inputSvc.ChangeToServerUtility()) return; // Cancel if any user in database changes denied
            if (!DeleteRecordsInDeleteStatus()) return; // Cancel if records couldn't be deleted

            // Check for the program's presence
            var ps = Path.Combine(Directory.GetCurrentDirectory(), ApplicationService.ServerUtilityExeName);
            if (File.Exists(ps))
            {
                //Start the program
                using (var psi = ProcessHelper.CreateFileOpenProcess(ps))
                    psi.Start();

                // Shut down application
                Messenger.Default.Send(new ForceApplicationExitMessage());
            }
            else
            {
                Messenger.Default.Send(new NotificationProgramNotFound(ApplicationService.ServerUtilityApplicationName));
            }
        }

        private void ProcessActionShowActiveUsersMessage(ActionShowActiveUsersMessage msg)
        {
            _viewSvc.OpenDialog("ActiveUsersView", _mainFrameForm);
        }
        
        private void ProcessExitAppMessage(ExitApplicationMessage msg)
        {
            // The null-conditional call makes an exit request before Initialize do nothing.
            _mainFrame?.Close();
        }

        private void ProcessActionImportDataMessage(ActionImportDataMessage msg)
        {
            // All other windows are asked to close before the import dialog opens.
            Messenger.Default.Send(new CloseAllWindowsMessage());
            _viewSvc.OpenDialog("ImportDataView", _mainFrameForm);
        }

        private void ProcessActionOpenDepositsMessage(ActionOpenDepositsMessage msg)
        {
            _viewSvc.OpenDialog("DepositView", _mainFrameForm);
        }

        private void ProcessActionOpenToDoListMessage(ActionOpenToDoListMessage msg)
        {
            _viewSvc.OpenDialog("GeneralToDoListView", _mainFrameForm);
        }

        private static void ProcessActionPrinterSetupMessage(ActionPrinterSetupMessage msg)
        {
            // The helper is disposed as soon as the modal print setup dialog returns.
            using (var ps = new PrintSetupHelper())
                ps.ShowDialog(true, true, true, true);
        }

        private void ProcessCheckForUpdatesMessage(CheckForUpdatesMessage msg)
        {
            // The message itself is wrapped as the dialog's parameter, so the update check view
            // gets whatever data the sender put in it.
            var dto = new ViewDataTDto<CheckForUpdatesMessage>(msg);
            _viewSvc.OpenDialogWithParm("UpdateCheckView", dto, _mainFrameForm);
        }
        #endregion

        #region Process state messages

        private void ProcessMiddleInitialPrefChange(PreferenceSavedMessage msg)
        {
            // The saved preference's boolean value is the command's only input. A failed result
            // goes to the exception service instead of being thrown.
            var cmd = new UpdateMiddleInitialCommand(msg.UserPreference.BoolValueDisplay);
            var rslt = DataSvc.Command(cmd);
            if (rslt.IsError) _exceptionSvc.HandleErrorResult(rslt);
        }

        private void ProcessLoginResultMessage(LoginResultMessage msg)
        {
            Log.Debug($"LoginResultMessage received by {this}.");
            // On success, the registry records the database version and last login profile, the
            // event log flag is loaded, and customizations are initialized. On failure only the
            // event log flag is cleared.
            _isLoginComplete = msg.IsLoggedIn;
            if (_isLoginComplete)
            {
                RegistryHelper.StoreDatabaseVersion();
                RegistryHelper.StoreLastLogin(DataSvc.CurrentDatabaseProfile);
                SetEventLogStatus();
                InitializeCustomizations();
            }
            else
            {
                _eventLogEnabled = false;
            }
        }
        #endregion

        #endregion

        #region Private/helper methods

        /// <summary>
        /// Send the command to delete all records that are in delete status
        /// </summary>
        /// <returns>True if there were no errors, false otherwise</returns>
        private bool DeleteRecordsInDeleteStatus()
        {
            // The first call resolves the service from the MEF container; later calls reuse the
            // cached instance.
            if (_autoDeleteSvc == null) _autoDeleteSvc = MefService.GetExportedValue<IAutoDeleteService>();
            var rslt = _autoDeleteSvc.DeleteRecordsInDeleteStatus();
            // Cancel and error both return false, but only an error is passed to the exception
            // service, so a cancelled purge stops the caller without a message from this method.
            if (rslt.IsCancel) return false;
            if (rslt.IsError)
            {
                _exceptionSvc.HandleErrorResult(rslt);
                return false;
            }

            return true;
        }

        private void SetEventLogStatus()
        {
            var upp = DataSvc.GetPreference(Preference.EnableEventLog);
            // The flag takes the preference's boolean display value, and the resulting state is
            // written to the application log.
            _eventLogEnabled = upp.BoolValueDisplay;
            Log.Info("Event logging is " + (_eventLogEnabled ? "enabled" : "disabled") + ".");
        }

        private void ProcessEventLogMessage(EventLogMessage msg)
        {
            // While logging is disabled, including before any login, event messages are dropped
            // without a database call.
            if (!_eventLogEnabled) return;

            var cmd = new WriteEventLogCommand(msg.LogArea, msg.LogAction, msg.LogText);
            var rslt = DataSvc.Command(cmd);
            if (rslt.IsError) _exceptionSvc.HandleErrorResult(rslt);
        }

        private static void InitializeCustomizations()
        {
            // Customization setup runs only when the application reports that it is customized;
            // otherwise login finishes without it.
            if (!ApplicationService.IsCustomized) return;
            ApplicationService.Customization.Initialize();
        }

        #endregion
    }
}
