/*
 * Runs the main window's startup and shutdown routines: update and license checks, opening the
 * preferred workspace, showing the to-do, daily message and tip dialogs, starting the idle timer
 * and checking the server version. Most steps read a user preference through the data service,
 * then either return early, send a messenger request or open a dialog. The view calls them and
 * decides their order. BeforeClose chains three checks in a fixed order (pending deletions,
 * database backup, table maintenance) and returns false to keep the application open if any is
 * cancelled or fails. The update service is fetched in CheckForUpdates and reused by
 * CallAutoInstaller.
 */
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.IO;
using System.Windows.Forms;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class FrameViewModel : MtViewModelBase
    {
        private readonly IIdleService _idleSvc;
        private readonly ILicenseHelperService _licenseService;
        /// <summary>
        /// Assigned in CheckForUpdates and read by CallAutoInstaller, which is only reached from
        /// there after a non-null check.
        /// </summary>
        private IUpdateCheckService _updateSvc;

        public FrameViewModel(VmServicePkg svcPkg, ILicenseHelperService licenseService, IIdleService idleSvc) : base(svcPkg)
        {
            _licenseService = licenseService;
            _idleSvc = idleSvc;
        }

        protected override IResult OnInitialize(object[] args)
        {
            return new Ok();
        }

        public void CheckForUpdates()
        {
            // With no connection the whole update check is skipped silently.
            if (!InternetHelper.IsInternetConnectionAvailable(false))
            {
                return;
            }

            // Resolved from the export container on each call; a missing export ends the check
            // without any error.
            _updateSvc = MefService.GetExportedValue<IUpdateCheckService>();
            if (_updateSvc == null)
            {
                return;
            }

            if (_updateSvc.IsUpdateCheckNeeded())
            {
                var iUpdateType = _updateSvc.IsUpdateAvailable();

                // Only the two auto-update types can reach the installer. An optional update is
                // handed off as a CheckForUpdatesMessage, and None or any other value does
                // nothing.
                switch (iUpdateType)
                {
                    // No update available
                    case UpdateTypeEnum.None:
                        return;

                    // User selects updating NOW
                    case UpdateTypeEnum.Optional:
                        Messenger.Default.Send(new CheckForUpdatesMessage());
                        return;

                    // Auto Update
                    case UpdateTypeEnum.AutoUpdateOnNextSession:
                    case UpdateTypeEnum.AutoUpdateOnStartup:
                        // If the installer file is absent, the auto update is skipped entirely,
                        // with no prompt and no forced exit.
                        if (File.Exists(ApplicationService.AutoInstallerPath))
                        {
                            CallAutoInstaller(iUpdateType);
                        }
                        break;
                }
            }
        }

        public void CheckLicense()
        {
            _licenseService.CheckLicenseAndShowNotice();
        }

        public LoginDto GetExistingProfiles()
        {
            try
            {
                // Unlike the other loaders here, the error is both reported and rethrown, so
                // callers still receive the exception.
                return DataSvc.Get<LoginDto>();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                throw;
            }
        }

        public void OpenDefaultWorkspace()
        {
            UserPreferenceDto iOpenWindow;
            try
            {
                // A failed preference read only logs a warning, so startup continues without
                // opening any workspace.
                iOpenWindow = DataSvc.GetPreference(Preference.OpeningWindow);
            }
            catch (Exception ex)
            {
                Log.Warn("Unable to determine Opening Window preference for user. " + ex.Message);
                return;
            }

            Log.Info("Checking default workspace preference...");

            // The stored text picks a ribbon button and sends a click request on that button's
            // external token. For example, "Front Desk" triggers the Front Desk settings button. A
            // null or unrecognised value falls to default and opens nothing.
            switch (iOpenWindow.PreferenceValue)
            {
                case "None":
                    return;

                case "Activity List":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenActivityListSettings.ExternalRequestToken);
                    break;

                case "Front Desk":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenFrontDeskSettings.ExternalRequestToken);
                    break;

                case "Club List":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenGroupListSettings.ExternalRequestToken);
                    break;

                case "Membership List":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenMembershipListSettings.ExternalRequestToken);
                    break;

                case "Reports":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenReportSettings.ExternalRequestToken);
                    break;

                case "Letters":
                    Messenger.Default.Send(new ActionExternalButtonClickRequest(), Ribbon.Home.ButtonOpenDocumentsSettings.ExternalRequestToken);
                    break;

                case "Snapshots":
                    //There currently is no DBGrid for Snapshots
                    throw new NotImplementedException("Opening the " + iOpenWindow.PreferenceValue + " view is not supported in FrameViewModel.");

                default:
                    break;
            }
        }

        public void ShowToDoList()
        {
            Log.Info("Checking To Do List preference...");

            // Unlike OpenDefaultWorkspace, these preference reads are not wrapped in a try block,
            // so their exceptions reach the caller.
            var iToDoDisplay = DataSvc.GetPreference(Preference.ToDoDisplayOpenItems);
            if (!iToDoDisplay.BoolValueDisplay)
            {
                return;
            }

            var iResult = DataSvc.Command(new GetOpenToDoItemsCountCommand());
            // A Cancel result means no open items, so the dialog opens only after a non-cancel,
            // non-error result.
            if (iResult.IsCancel)
            {
                Log.Info("No open To Do items found.");
                return;
            }
            if (iResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(iResult);
                return;
            }

            Log.Info($"Found {iResult.OkReturnValue} open To Do item(s). ");

            // The dialog is owned by whichever form is active at the moment; Form.ActiveForm is
            // null when the application has no active form.
            ViewSvc.OpenDialog("GeneralToDoListView", Form.ActiveForm);
        }

        public void ShowMessageOfTheDay()
        {
            var iMessage = DataSvc.GetPreference(Preference.DailyMessage);
            // A null or empty daily message opens nothing.
            if (string.IsNullOrEmpty(iMessage.PreferenceValue))
            {
                return;
            }

            // The message text is wrapped in a view-data DTO so the dialog receives it as its
            // parameter.
            var iViewData = new ViewDataTDto<string>(iMessage.PreferenceValue);

            ViewSvc.OpenDialogWithParm("MessageOfTheDayView", iViewData, Form.ActiveForm);
        }

        public void ShowTipOfTheDay()
        {
            var iToDoDisplay = DataSvc.GetPreference(Preference.TipDailyDisplay);
            if (!iToDoDisplay.BoolValueDisplay)
            {
                return;
            }

            ViewSvc.OpenDialog("TipOfTheDayView", Form.ActiveForm);
        }

        /// <summary>
        /// Checks for records with a DELETE* status and asks to delete them.
        /// Checks if the database should be backed up now and show prompt.
        /// Checks if table maintenance is needed
        /// </summary>
        public bool BeforeClose()
        {
            //Check for Table Status = Delete
            var iResult = DeleteRecordsInDeleteStatus();
            // Cancel stops the close silently, while an error is reported first; both keep the
            // application open.
            if (iResult.IsCancel)
            {
                return false;
            }
            if (iResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(iResult);
                return false;
            }

            var iBackup = CheckBackupDatabase();
            switch (iBackup)
            {
                case PromptResultTypeEnum.Cancel:
                    return false;

                // Choosing backup returns true at once, so the maintenance check is skipped for
                // this close; the toolkit is requested through the messenger.
                case PromptResultTypeEnum.Yes:
                    //Backup db
                    Messenger.Default.Send(new ActionOpenDatabaseToolkitMessage(ToolkitToolType.Backup));
                    return true;

                case PromptResultTypeEnum.No:
                    //no worries
                    break;
            }

            var iMaintain = CheckMaintainTables();
            switch (iMaintain)
            {
                case PromptResultTypeEnum.Cancel:
                    return false;

                // Unlike backup, a maintenance Yes sends its request and then still falls through
                // to the final return true.
                case PromptResultTypeEnum.Yes:
                    //Tables maintenance
                    Messenger.Default.Send(new ActionOpenDatabaseToolkitMessage(ToolkitToolType.Maintenance));
                    break;

                case PromptResultTypeEnum.No:
                    //no worries
                    break;
            }

            return true;
        }

        public void SetAppTimeout()
        {
            // A non-numeric value leaves the idle service unstarted, and so does 0. For example,
            // "15" starts it with 15 minutes.
            if (!int.TryParse(DataSvc.GetPreference(Preference.AppInactivityTimeout).PreferenceValue, out var iTimeoutMinutes))
            {
                return;
            }
            if (iTimeoutMinutes == 0)
            {
                return;
            }

            _idleSvc.Start(iTimeoutMinutes);
        }

        public bool ValidateServer()
        {
            var iServerVersion = DataSvc.GetServerVersion();
            // Compares with Equals against the single required version, so the server must report
            // exactly that value.
            return iServerVersion.Equals(ApplicationService.RequiredServerVersion);
        }

        private PromptResultTypeEnum CheckBackupDatabase()
        {
            // Users without the database-manage right are never prompted; returning No lets
            // BeforeClose continue.
            if (!SecuritySvc.CheckAllowed(SecurityKey.DoDatabaseManage, false))
            {
                return PromptResultTypeEnum.No;
            }

            Log.Info("Checking whether Database Backup is due.");

            // An unparsable interval counts as 0, which turns backup prompting off. The
            // maintenance check, by contrast, defaults to 30 days.
            if (!int.TryParse(DataSvc.GetPreference(Preference.DatabaseBackupInterval).PreferenceValue, out var iBackupDaysInterval))
            {
                iBackupDaysInterval = 0;
            }

            if (iBackupDaysInterval == 0)
            {
                Log.Info("Backup prompting is turned off.");
                return PromptResultTypeEnum.No;
            }


            var iResult = PromptResultTypeEnum.No;
            // A missing or unparsable last-backup date prompts with null; otherwise the prompt
            // waits for the interval. For example, with an interval of 7 and a last backup at
            // midnight seven days before today, TotalDays is 7, so the backup is due.
            if (!DateTime.TryParse(DataSvc.GetPreference(Preference.DatabaseLastBackup).PreferenceValue, out var iLastBackupDate))
            {
                iResult = InputSvc.BackupNow(null);
            }
            else if ((DateTime.Today - iLastBackupDate).TotalDays >= iBackupDaysInterval)
            {
                iResult = InputSvc.BackupNow(iLastBackupDate);
            }
            else
            {
                Log.Info("Backup is not due.");
            }

            return iResult;
        }

        private PromptResultTypeEnum CheckMaintainTables()
        {
            //Only do this if the user is an administrator
            if (!DataSvc.CurrentUserIsAdmin)
            {
                // Non-administrators get No, so BeforeClose moves on without a maintenance prompt.
                return PromptResultTypeEnum.No;
            }

            Log.Info("Checking whether Table Maintenance is due.");

            // An unparsable interval defaults to 30 days, while an explicit 0 turns prompting off.
            if (!int.TryParse(DataSvc.GetPreference(Preference.MaintainTablesInterval).PreferenceValue, out var iMaintainIntervalDays))
            {
                iMaintainIntervalDays = 30;
            }

            if (iMaintainIntervalDays == 0)
            {
                Log.Info("Table Maintenance prompting is off.");
                return PromptResultTypeEnum.No;
            }


            var iResult = PromptResultTypeEnum.No;
            // Same rule as the backup check. For example, with an interval of 30 and a last run at
            // midnight 29 days before today, TotalDays is 29, so maintenance is not due and no
            // prompt appears.
            if (!DateTime.TryParse(DataSvc.GetPreference(Preference.MaintainTablesLastDate).PreferenceValue, out var iLastMaintainDate))
            {
                Log.Info("Table Maintenance is due to be completed.");
                iResult = InputSvc.MaintainTablesNow(null);
            }
            else if ((DateTime.Today - iLastMaintainDate).TotalDays >= iMaintainIntervalDays)
            {
                Log.Info("Table Maintenance is due to be completed.");
                iResult = InputSvc.MaintainTablesNow(iLastMaintainDate);
            }
            else
            {
                Log.Info("Table Maintenance is not due.");
            }

            return iResult;
        }

        private static IResult DeleteRecordsInDeleteStatus()
        {
            // Resolved from the export container on each call; its Cancel or error result is what
            // stops BeforeClose.
            return MefService.GetExportedValue<IAutoDeleteService>().DeleteRecordsInDeleteStatus();
        }

        private void CallAutoInstaller(UpdateTypeEnum updType)
        {
            // Accepting launches the installer with the update service's JSON for this update
            // type, and the application is then told to exit. Declining lets only an administrator
            // keep running; any other user is forced to exit as well.
            if (InputSvc.BeginAutoUpdate())
            {
                var iJson = _updateSvc.GetAutoInstallJsonFile(updType);
                var iAutoUpdate = ProcessHelper.CreateFileOpenProcess(ApplicationService.AutoInstallerPath, iJson);
                iAutoUpdate.Start();
            }
            else if (DataSvc.CurrentUserIsAdmin)
            {
                // An administrator declined the update; don't force app exit
                return; 
            }

            Messenger.Default.Send(new ForceApplicationExitMessage());
        }
    }
}
