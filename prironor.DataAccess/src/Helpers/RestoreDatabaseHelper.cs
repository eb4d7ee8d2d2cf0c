/*
 * Restores a backup into a new database and then brings that database's version in line with the
 * program. RestoreDatabase switches DataSvc to server credentials, cleans the requested name, and
 * refuses a name that already exists. It then runs RestoreDatabaseCommand and asks the version
 * service what the restored database needs. An outdated database is upgraded at once when
 * isAutomaticUpgrade is set; otherwise IsUpgradeNeeded stays true so the caller can run
 * UpgradeDatabase later. Progress goes to the callback, and -1 with an empty message is sent after
 * each long step ends.
 */
using System;
using System.Threading.Tasks;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.DataAccess.Helpers
{
    public class RestoreDatabaseHelper : MtServiceBase
    {
        #region Constructors

        public RestoreDatabaseHelper(IDataService dataSvc, IDirectoryService directorySvc,
            IDatabaseVersionService databaseVersionSvc, RestoreDatabaseDto databaseSettings,
            Action<int, string> progressBarAction)
        {
            _dataSvc = dataSvc;
            _directorySvc = directorySvc;
            _versionSvc = databaseVersionSvc;
            _restoreSettings = databaseSettings;
            _progressBarAction = progressBarAction;
        }

        #endregion

        #region Private Members

        private readonly IDataService _dataSvc;
        private readonly RestoreDatabaseDto _restoreSettings;
        private readonly Action<int, string> _progressBarAction;
        private readonly IDirectoryService _directorySvc;
        private readonly IDatabaseVersionService _versionSvc;

        #endregion

        #region Public Properties 

        /// <summary>
        /// Set when the version check finds an upgrade is needed, and cleared only by a successful
        /// UpgradeDatabase. Each RestoreDatabase call starts it at false.
        /// </summary>
        public bool IsUpgradeNeeded { get; private set; }

        #endregion

        #region Public Methods 

        public async Task<IResult> RestoreDatabase(bool isAutomaticUpgrade)
        {
            // Every command that follows, from the name check through the restore, runs under
            // server credentials instead of a database profile.
            _dataSvc.SetUseServerCredentials();

            IsUpgradeNeeded = false;

            // A null folder means the name could not be cleaned or is already taken. Cancel is
            // returned instead of an error, and the user has already been warned when the name
            // exists.
            var newDatabaseFolder = CleanAndValidateProfile(_restoreSettings);
            if (newDatabaseFolder == null)
            {
                return new Cancel();
            }

            _progressBarAction.Invoke(0, "Preparing...");

            IResult result;
            try
            {
                var cmd = new RestoreDatabaseCommand(_directorySvc, _restoreSettings.SelectedBackupFileName,
                    newDatabaseFolder, _restoreSettings.NewDatabaseName, _progressBarAction);

                // Exceptions from the command become an AppError, and the finally sends -1 whether
                // the restore succeeded or not.
                result = await _dataSvc.CommandAsync(cmd);
            }
            catch (Exception ex)
            {
                result = new AppError(ex);
            }
            finally
            {
                _progressBarAction.Invoke(-1, string.Empty);
            }

            if (result.IsError)
            {
                return result;
            }

            // The cleaned folder name is stored on the shared settings object only after a
            // successful restore, so callers see the name actually used rather than the one typed.
            _restoreSettings.ActualDatabaseFolder = newDatabaseFolder;

            IsUpgradeNeeded = false;
            VersionCheckResultEnum checkResult = CheckUpgradeNeeded();

            // For UpgradeNeeded, the upgrade runs now only when isAutomaticUpgrade is set;
            // otherwise Ok is returned with IsUpgradeNeeded true. An interim build change is
            // applied and its result returned. ProgramTooOld, NotCompat and any other value give
            // "Restore failed." even though the database has already been restored.
            switch (checkResult)
            {
                case VersionCheckResultEnum.UpgradeNeeded:

                    IsUpgradeNeeded = true;

                    if (isAutomaticUpgrade)
                    {
                        var upgradeResult = await UpgradeDatabase();
                        return upgradeResult;
                    }

                    break;

                case VersionCheckResultEnum.InterimBuildUpdateNeeded:

                    return _versionSvc.ApplyInterimBuildChanges();

                case VersionCheckResultEnum.NoUpgradeNeeded:

                    break;

                case VersionCheckResultEnum.ProgramTooOld:
                case VersionCheckResultEnum.NotCompat:
                default:

                    return new AppError("Restore failed.");
            }

            return new Ok();
        }

        /// <summary>
        /// Runs the version service's upgrade with its status messages sent to the same progress
        /// callback, then maps the result. Failed and unknown values become AppError, Success
        /// clears IsUpgradeNeeded, and NoUpgradeNeeded returns Ok without changing it. Exceptions
        /// are not caught here, but the finally still sends -1.
        /// </summary>
        public async Task<IResult> UpgradeDatabase()
        {
            _progressBarAction.Invoke(0, "Preparing...");
            try
            {
                _versionSvc.SetStatusMessageCallback(_progressBarAction);

                UpgradeResultDto upgradeResult = await _versionSvc.UpgradeDatabaseAsync();

                switch (upgradeResult.Result)
                {
                    case UpgradeResultEnum.Failed:

                        return new AppError("Upgrade failed.\n\nA failed upgrade leaves the database in an unusable state. Please ensure you have the latest release installed, then use the Database Toolkit to delete the database. Then restore your backup and retry the upgrade.\n\nContact support if it fails again.");

                    case UpgradeResultEnum.Success:

                        IsUpgradeNeeded = false;

                        return new Ok();

                    case UpgradeResultEnum.NoUpgradeNeeded:

                        return new Ok();

                    default:

                        return new AppError("Unknown upgrade result.");
                }
            }
            finally
            {
                _progressBarAction?.Invoke(-1, string.Empty);
            }
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// Returns the cleaned folder name, or null when cleaning fails, when the database already
        /// exists (reported as IsCancel) or when the existence check errors. Only the last two
        /// cases post a warning notification.
        /// </summary>
        private string CleanAndValidateProfile(RestoreDatabaseDto dto)
        {
            IResult result = _directorySvc.GetCleanDatabaseFolderName(dto.NewDatabaseName);
            if (result.IsError)
            {
                return null;
            }

            string newDatabaseFolder = result.OkReturnValue.ToString();

            result = _dataSvc.Command(new GetDatabaseExistsCommand(newDatabaseFolder));
            if (result.IsCancel)
            {
                Messenger.Default.Send(new NotificationWarningMessage("The specified database already exists. You must delete this database before using the same name."));
                return null;
            }

            if (result.IsError)
            {
                Messenger.Default.Send(new NotificationWarningMessage("Unable to determine whether a database by this name already exists. Please choose a different name."));
                return null;
            }

            return newDatabaseFolder;
        }

        private VersionCheckResultEnum CheckUpgradeNeeded()
        {
            VersionCheckResultEnum result = _versionSvc.CheckDatabaseVersion();
            return result;
        }

        #endregion
    }
}
