/*
 * Compares the version stored in the connected database with the version the application needs
 * and, on request, upgrades the database by running SQL scripts embedded in a separate assembly.
 * CheckDatabaseVersion reads the stored version from sys_version, grades it against the minimum
 * upgradable and required versions, and caches all three in fields. UpgradeDatabase reuses those
 * cached values, so a check must run first. Each upgrade step advances the cached version and
 * saves it to the database. Any failure creates sys_upg_error, and both methods refuse further
 * work while that table exists. Progress goes to an optional caller callback as a percentage and a
 * message.
 */
namespace prironor.DataAccess.Services
{
    using prironor.DataAccess.DataCommands;
    using prironor.Enum;
    using prironor.Mef;
    using prironor.Mvvm.Messenging;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Database;
    using prironor.Shared.Exceptions;
    using prironor.Shared.Extensions;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Notifications;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// Exported to MEF under IDatabaseVersionService, so consumers receive it through that
    /// interface.
    /// </summary>
    [Export(typeof(IDatabaseVersionService))]
    public class DatabaseVersionService : MtServiceBase, IDatabaseVersionService
    {
        #region Fields
        /// <summary>
        /// In this class, _dataSvc deserializes XML, runs commands and persists DTOs, while
        /// _databaseSvc runs raw SQL text and scalar queries.
        /// </summary>
        private readonly IDataService _dataSvc;
        private readonly IDatabaseService _databaseSvc;
        private readonly IExceptionService _exceptionSvc;
        private readonly IResourceService _resourceSvc;

        /// <summary>
        /// Stays null until SetStatusMessageCallback is called; UpdateCallerStatus skips the call
        /// while it is null.
        /// </summary>
        private Action<int, string> _statusMessageCallback;

        /// <summary>
        /// Short status texts for the callback; VersionIsCorrect is also written to the log.
        /// </summary>
        private const string UnusableDatabase = "Database is unusable.";
        private const string VersionIsCorrect = "Version is correct.";
        private const string VersionMismatch = "Version mismatch.";
        private const string VersionTooOld = "Version is too old.";
        private const string Failed = "Failed.";

        /// <summary>
        /// Set by CheckDatabaseVersion; SetNewVersion later changes _currentDbVersionDto in place,
        /// so it tracks the database as each upgrade step completes.
        /// </summary>
        private VersionDto _currentDbVersionDto;
        private VersionDto _targetDbVersionDto;
        private VersionDto _minForUpgradeDbVersionDto;

        /// <summary>
        /// The assembly is loaded by name at upgrade time; scripts.xml indexes the steps, and each
        /// step's manifest is found by appending _manifest.xml to its resource path.
        /// </summary>
        private const string UpgradeScriptsAssembly = "prironor.Version";
        private const string UpgradeScriptsFile = "scripts.xml";
        private const string ManifestFile = "_manifest.xml";
        #endregion

        #region Constructors
        /// <summary>
        /// MEF supplies all four services when it builds the export.
        /// </summary>
        [ImportingConstructor]
        public DatabaseVersionService(IDataService dataSvc, IDatabaseService databaseSvc, IResourceService resourceService, IExceptionService exceptionSvc)
        {
            _dataSvc = dataSvc;
            _databaseSvc = databaseSvc;
            _exceptionSvc = exceptionSvc;
            _resourceSvc = resourceService;
        }
        #endregion

        #region Interface Implementations
        /// <summary>
        /// Can be replaced at any time; passing null turns status reporting off.
        /// </summary>
        public void SetStatusMessageCallback(Action<int, string> statusMessageCallback)
        {
            _statusMessageCallback = statusMessageCallback;
        }

        /// <summary>
        /// Queries the database on every call rather than using the cached field, and returns the
        /// parts in the order major, minor, patch, build; exceptions from the read reach the
        /// caller.
        /// </summary>
        public List<int> GetCurrentVersion()
        {
            var versionDto = GetCurrentVersionDto();
            return new List<int>() { versionDto.MajorVersion, versionDto.MinorVersion, versionDto.PatchVersion, versionDto.BuildVersion };
        }

        /// <summary>
        /// Runs the tests in a fixed order and returns at the first one that applies: read failure,
        /// missing values, an earlier failed upgrade, too old, too new, then equal versions.
        /// </summary>
        public VersionCheckResultEnum CheckDatabaseVersion()
        {
            UpdateCallerStatus(0, "Checking Version...");
            Log.Info("Checking database version...");

            // Reloaded on every check, so the target always reflects the current application
            // setting.
            _targetDbVersionDto = ApplicationService.RequiredDatabaseVersion;
            
            // check current DB version
            try
            {
                // Exceptions of any type other than the two caught below fall to the last catch
                // and map to DatabaseError. This includes exceptions that GetCurrentVersionDto
                // throws for a missing table or an unsupported major version.
                _currentDbVersionDto = GetCurrentVersionDto();
            }
            catch (OldMySqlServerException)
            {
                // Returns without sending the exception to the exception service and without a
                // status update, unlike the other failures.
                return VersionCheckResultEnum.OldMySqlServer;
            }
            catch (ServerAccessDeniedException ex)
            {
                _exceptionSvc.HandleException(ex);
                return VersionCheckResultEnum.ServerAccessDenied;
            }
            catch (Exception ex)
            {
                _exceptionSvc.HandleException(ex);
                return VersionCheckResultEnum.DatabaseError;
            }

            // The minimum is read only after the stored version has been read without error.
            _minForUpgradeDbVersionDto = ApplicationService.MinimumUpgradableDatabaseVersion;

            // check for unexpected conditions
            if (_currentDbVersionDto == null) // no version was found. How is this possible? 
            {
                UpdateCallerStatus(0, Failed);
                _exceptionSvc.HandleException(new DatabaseVersionException("The current database version cannot be determined."));
                return VersionCheckResultEnum.UpgradeNeededFailed;
            }

            if (_targetDbVersionDto == null)   // see 'ApplicationDataService' - this should not happen.
            {
                UpdateCallerStatus(0, Failed);
                _exceptionSvc.HandleException(new DatabaseVersionException("The required database version has not been set for this application."));
                return VersionCheckResultEnum.UpgradeNeededFailed;
            }

            // A failed upgrade may already have saved some intermediate versions, so this marker
            // is tested before any version comparison.
            if (HasUpgradeAlreadyFailed())
            {
                UpdateCallerStatus(0, UnusableDatabase);
                _exceptionSvc.HandleException(new NoUpgradePathException("A previous attempt failed to upgrade this database. The database is in an unusable state. Please ensure you have the latest release installed, then restore your backup file and try to upgrade again."));
                return VersionCheckResultEnum.UpgradeNeededFailed;
            }

            // check version of the database fits within our supported range
            if (IsDatabaseTooOld())
            {
                // Both versions appear in the message so support can see the gap.
                var msg = $"This database needs to be upgraded, but its current version ({_currentDbVersionDto.VersionString}) is too old to be upgraded automatically.\r\n\r\nMinimum supported version for upgrades is {_minForUpgradeDbVersionDto.VersionString}. Please contact support.";
                UpdateCallerStatus(0, VersionTooOld);
                _exceptionSvc.HandleException(new NoUpgradePathException(msg)); // the user will not be able to do anything with this, so just log it for support
                return VersionCheckResultEnum.UpgradeNeededFailed;
            }

            // A database that is ahead of the program gets its own result, DatabaseTooNew, instead
            // of UpgradeNeededFailed.
            if (IsDatabaseTooNew())
            {
                const string msg = "This database version ({0}) is newer than the expected version ({1}).\r\n\r\nThis usually happens with a multi-user setup where one person has upgraded the software but others have not, or when an older copy of the software has been installed after a newer version was in use.\r\n\r\nInstalling the latest version on all machines should correct the issue.";
                var error = string.Format(msg, _currentDbVersionDto.VersionString, _targetDbVersionDto.VersionString);
                UpdateCallerStatus(0, VersionMismatch);
                _exceptionSvc.HandleException(new NoUpgradePathException(error));   // the user will not be able to do anything with this, so just log it and return info for support
                return VersionCheckResultEnum.DatabaseTooNew;
            }

            if (IsPrimaryDatabaseVersionCorrect())
            {
                UpdateCallerStatus(0, VersionIsCorrect);
                Log.Info(VersionIsCorrect);
                if (_currentDbVersionDto.BuildVersion != _targetDbVersionDto.BuildVersion)
                {
                    UpdateCallerStatus(0, "Found pending updates...");
                    Log.Info($"Pending updates found from build {_currentDbVersionDto.BuildVersion}.");
                    return VersionCheckResultEnum.NoUpgradeNeededWithPendingUpdates;
                }
                else
                {
                    return VersionCheckResultEnum.NoUpgradeNeeded;
                }
            }

            // Reached only when the version is at least the minimum, not newer than the target,
            // and differs from it in major, minor or patch.
            Log.Info($"Upgraded needed. Required version: {_targetDbVersionDto.VersionString}");
            return VersionCheckResultEnum.UpgradedNeeded;
        }

        /// <summary>
        /// Runs the synchronous upgrade on the thread pool, so the status callback and the
        /// Messenger send happen on that thread.
        /// </summary>
        public Task<UpgradeResultDto> UpgradeDatabaseAsync()
        {
            return Task.Run(() => UpgradeDatabase());
        }

        /// <summary>
        /// Requires an earlier CheckDatabaseVersion, because the loop reads _currentDbVersionDto
        /// and _targetDbVersionDto without null checks.
        /// </summary>
        public UpgradeResultDto UpgradeDatabase()
        {
            Log.Info("Upgrading database...");

            // Tells apart finding no step on the first pass (a failure) and running out of steps
            // after progress (normal end).
            var anyStepProcessed = false;
            // Result keeps its initial value unless a step completes or a failure is recorded, and
            // the final switch branches on it.
            var resultDto = new UpgradeResultDto();
            if (HasUpgradeAlreadyFailed())
            {
                UpdateCallerStatus(0, UnusableDatabase);
                var error = new DbError("A previous attempt failed to upgrade this database. The database is in an unusable state. Please ensure you have the latest release installed, then restore your backup file and try to upgrade again.");
                return SetFailedUpgrade(error, resultDto);
            }

            // deserialize the scripts file so we can determine what needs to be run
            var assembly = Assembly.Load(UpgradeScriptsAssembly);
            // The step index is deserialized once; each loop pass reads its own manifest from the
            // same assembly.
            var versionStepStream = _resourceSvc.GetResourceStream(assembly, UpgradeScriptsFile);
            var versions = _dataSvc.SerializeFromXmlStream<VersionStepDto>(versionStepStream);

            // process upgrade steps until no more found, the current version is greater than the sources, or a target version is encountered that is greater than our supported version.
            var sbPostupgradeNotes = new StringBuilder();

            // Each pass applies one step and moves the cached version forward, so the next search
            // starts from the new version. The loop ends on a break or a return.
            while (true)
            {
                // A step matches when major and minor equal its source, the current patch is at
                // least SourcePatch, and TargetPatch is 0 or above the current patch. For example,
                // 9.3.2 matches 9.3.0→9.3.4 but not 9.3.0→9.3.2. FirstOrDefault picks the first
                // match in file order.
                var currentMajor = _currentDbVersionDto.MajorVersion;
                var currentMinor = _currentDbVersionDto.MinorVersion;
                var currentPatch = _currentDbVersionDto.PatchVersion;

                // find next step (TargetPatch = 0 is a temp kludge to allow for 'patches' to be released on top of a version during development without having to bump the build.)
                var nextVersion =
                    versions.VersionUpgradeSteps.FirstOrDefault(
                        p => currentMajor == p.SourceMajor &&
                        currentMinor == p.SourceMinor &&
                        currentPatch >= p.SourcePatch &&
                        (p.TargetPatch == 0 || p.TargetPatch > currentPatch));

                // if we did not find a step, we either have an unsupported version, or are already on the correct version.
                if (nextVersion == null)
                {
                    // After at least one step, having no further step means the loop has finished.
                    if (anyStepProcessed)
                    {
                        break;
                    }

                    // This should not happen, but if we were unable to find an applicable upgrade, fail the upgrade.
                    var message = $"No upgrade steps found using the current database version {currentMajor}.{currentMinor}.{currentPatch}";
                    // Returns without SetFailedUpgrade: no script has run, so no sys_upg_error row
                    // is written and no final status is sent.
                    Log.Error(message);
                    resultDto.PostUpgradeNotes = message;
                    resultDto.Result = UpgradeResultEnum.Failed;
                    return resultDto;
                }

                // A step that would go past the required version is not run. For example, with
                // target 9.3.1, a step to 9.4.0 stops the loop. If no step ran before it, Result
                // is unchanged and the else branch below logs VersionIsCorrect.
                if (nextVersion.TargetMajor > _targetDbVersionDto.MajorVersion ||
                    nextVersion.TargetMajor == _targetDbVersionDto.MajorVersion && nextVersion.TargetMinor > _targetDbVersionDto.MinorVersion ||
                    nextVersion.TargetMajor == _targetDbVersionDto.MajorVersion && nextVersion.TargetMinor == _targetDbVersionDto.MinorVersion && nextVersion.TargetPatch > _targetDbVersionDto.PatchVersion)
                {
                    Log.Debug("Found upgrade for version " + nextVersion.VersionString + " which is newer than required " + _targetDbVersionDto.VersionString + ". Ignoring.");
                    break;
                }

                // use manifest file to loop through files that need to be executed
                var versionUpgradeResourcePath = "Scripts._" + nextVersion.ResourcePath;
                // Resource names follow "Scripts._" plus ResourcePath, then a dot and the file
                // name, for the manifest and for each script.
                var manifestFile = versionUpgradeResourcePath + "." + ManifestFile;
                // Each step's manifest lists the script files it needs, with a sequence number for
                // each.
                var manifestStream = _resourceSvc.GetResourceStream(assembly, manifestFile);

                var manifest = _dataSvc.SerializeFromXmlStream<VersionManifestDto>(manifestStream);

                // progress time!
                var stepCounter = 0;
                // Decimal is used so the division below is not integer division.
                decimal progressMax = manifest.Files.Length;

                // Files run in Sequence order, whatever their order in the manifest.
                foreach (var file in manifest.Files.OrderBy(p => p.Sequence))
                {
                    // set up calculations for file progress and messaging
                    var filePath = versionUpgradeResourcePath + "." + file.FileName;
                    var text = _resourceSvc.GetResourceText(assembly, filePath);
                    stepCounter++;
                    // The percentage is counted within one step and starts again for the next.
                    // With four files it reports 25, 50, 75 and 100.
                    var progressValue = (int)(decimal.Divide(stepCounter, progressMax) * 100);
                    var progressMessage = GetLogMessageForVersionStep(nextVersion, file.Sequence);

                    UpdateCallerStatus(progressValue, progressMessage);

                    var message = $"{manifest.Description} (Step: {file.Sequence} Script: {file.FileName})";
                    Log.Debug(message);
                    try
                    {
                        // A file whose name ends with run.ReloadSystemTables.sql triggers the
                        // reload command instead of running its text; isFinal false selects the
                        // "Preparing" message.
                        if (filePath.EndsWith("run.ReloadSystemTables.sql"))
                        {
                            var sysResult = ReloadSystemTables(progressValue, false);
                            if (sysResult.IsError)
                            {
                                return SetFailedUpgrade(sysResult, resultDto);
                            }
                        }
                        else
                        {
                            // The message doubles as the label for the script run, naming the step
                            // and file.
                            _databaseSvc.ExecuteScript(text, message);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception stops the whole upgrade; versions saved by earlier
                        // completed steps stay in the database.
                        var error = new DbError("Upgrade process failed: " + message + "", ex);
                        return SetFailedUpgrade(error, resultDto);
                    }
                }

                // this code should only run if no failure happened above!
                anyStepProcessed = true;
                // The version is saved with build 0 only after every file in the step has run. If
                // saving fails, the upgrade fails even though the scripts have already run.
                var versionResult = SetNewVersion(nextVersion.TargetMajor, nextVersion.TargetMinor, nextVersion.TargetPatch, 0);
                if (versionResult.IsError)
                {
                    return SetFailedUpgrade(versionResult, resultDto);
                }

                // Notes from each step are gathered, with a blank line between entries from
                // different steps.
                var notes = manifest.PostUpgradeNotes;
                if (!string.IsNullOrEmpty(notes))
                {
                    if (sbPostupgradeNotes.Length > 0)
                    {
                        sbPostupgradeNotes.AppendLine();
                    }

                    sbPostupgradeNotes.AppendLine(notes);
                }

                // Set after every completed step, so it stays Succeeded unless a later step fails
                // and returns early.
                resultDto.Result = UpgradeResultEnum.Succeeded;
            }

            // if any step worked, reload system files and show any post steps.
            if (resultDto.Result == UpgradeResultEnum.Succeeded)
            {
                // Runs a final reload at 99 percent with the "Refreshing" message. If it fails,
                // Result becomes Failed, but the log line and the notes below still run.
                var sysResult = ReloadSystemTables(99);

                if (sysResult.IsError)
                {
                    resultDto = SetFailedUpgrade(sysResult, resultDto);
                }
                // Logs the cached version, whose build is 0 after any step.
                Log.Info($"Upgraded to {_currentDbVersionDto.VersionString}.");

                resultDto.PostUpgradeNotes = sbPostupgradeNotes.ToString();
            }
            else
            {
                Log.Info(VersionIsCorrect);
            }

            // Sends the final status; only a success with notes also sends a notification through
            // Messenger.
            switch (resultDto.Result)
            {
                case UpgradeResultEnum.Succeeded:
                    UpdateCallerStatus(100, "Upgrade Complete.");

                    if (!string.IsNullOrEmpty(resultDto.PostUpgradeNotes))
                    {
                        var upgradeSuccess = new NotificationOkMessage(resultDto.PostUpgradeNotes);
                        Messenger.Default.Send(upgradeSuccess);
                    }
                    break;

                case UpgradeResultEnum.NoAction:
                    UpdateCallerStatus(100, "Version is Correct.");
                    break;

                case UpgradeResultEnum.Failed:
                    UpdateCallerStatus(0, "Upgrade Failed");
                    break;
            }

            return resultDto;
        }

        /// <summary>
        /// Resolves IBuildReloadService from MEF when called. If none is available, the preset
        /// AppError is returned.
        /// </summary>
        public IResult ApplyInterimBuildChanges()
        {
            IResult result = new AppError("Unable to apply pending updates.");
            var buildReloadService = MefService.GetExportedValue<IBuildReloadService>();
            if (buildReloadService != null)
            {
                result = buildReloadService.Execute();
            }
            return result;
        }

        /// <summary>
        /// The defaults give progress 0 and the "Refreshing" message. The command includes the user
        /// table and the current profile.
        /// </summary>
        public IResult ReloadSystemTables(int progressValue = 0, bool isFinal = true)
        {
            UpdateCallerStatus(progressValue, isFinal ? "Refreshing System Files..." : "Preparing System Files...");

            IResult result = _dataSvc.Command(new ReloadSystemTablesCommand(pIncludeUserTable: true, pProfile: _databaseSvc.CurrentProfile));
            return result;
        }

        #endregion

        private VersionDto GetCurrentVersionDto()
        {
            if (!CheckTableExists("sys_version"))
            {
                throw new NoUpgradePathException("This database does not contain version information to support an upgrade. This normally happens when the software was not kept up to date, and means a manual upgrade is needed. Please contact support for options.");
            }

            string versionString = GetVersionString();
            string[] vParts = versionString.Split('.');

            var majorVersion = int.Parse(vParts[0]);
            // From major 9 on, all four parts are read by index, and the DTO is marked as not
            // dirty.
            if (majorVersion >= 9)
            {
                var version = new VersionDto()
                {
                    VersionTypeId = (int)VersionTypeEnum.Database,
                    VersionSubtype = "",
                    MajorVersion = majorVersion,
                    MinorVersion = int.Parse(vParts[1]),
                    PatchVersion = int.Parse(vParts[2]),
                    BuildVersion = int.Parse(vParts[3]),
                    IsLinkedToDatabase = true,
                    IsDirty = false
                };
                return version;
            }

            if (majorVersion == 8)
            {
                var version = new VersionDto()
                {
                    VersionTypeId = (int)VersionTypeEnum.Database,
                    VersionSubtype = "",
                    MajorVersion = majorVersion,
                    MinorVersion = vParts.Length > 1 ? int.Parse(vParts[1]) : 0,
                    PatchVersion = vParts.Length > 2 ? int.Parse(vParts[2]) : 0,
                    BuildVersion = vParts.Length > 3 ? int.Parse(vParts[3]) : 0
                };
                version.IsLinkedToDatabase = true;
                version.IsDirty = true;
                return version;
            }

            // Any major version below 8 cannot be upgraded.
            throw new NoUpgradePathException($"The database version appears to be '{versionString}'. This database cannot be automatically upgraded for use with this version of the software.");
        }

        #region Private Helpers
        /// <summary>
        /// Safe to call before a callback is set.
        /// </summary>
        private void UpdateCallerStatus(int value, string msg)
        {
            _statusMessageCallback?.Invoke(value, msg);
        }

        /// <summary>
        /// Builds the query to match the schema it finds: a fallback filter column, and a
        /// three-part version when the build column is absent.
        /// </summary>
        private string GetVersionString()
        {
            string whereColumn = CheckColumnExists("sys_version", "version_type_id") ? "version_type_id" : "id"; // id is a hold over from older builds of the product.
            string versionColumn = CheckColumnExists("sys_version", "build") ? "concat(major,'.',minor,'.',patch,'.',build)" : "concat(major,'.',minor,'.',patch)";

            string sql = $"select {versionColumn} from sys_version where {whereColumn} = {2}"; // 2 is app version type
            object result = _databaseSvc.ExecuteStatementFirstValue(sql);
            // A null or DBNull-free missing result becomes an empty string rather than null.
            string resultVersion = result?.ToString();
            return resultVersion ?? string.Empty;
        }

        /// <summary>
        /// Any column row for the table in the current schema means the table exists; the first
        /// value is compared as the string "1".
        /// </summary>
        private bool CheckTableExists(string table)
        {
            string sql = "select 1 from information_schema.columns where table_schema = database() and table_name = '" + table + "'";
            return _databaseSvc.ExecuteStatementFirstValue(sql)?.ToString() == "1";
        }

        /// <summary>
        /// Same query as CheckTableExists, also filtered by column name.
        /// </summary>
        private bool CheckColumnExists(string table, string column)
        {
            string sql = "select 1 from information_schema.columns where table_schema = database() and table_name = '" + table + "' and column_name = '" + column + "'";
            return _databaseSvc.ExecuteStatementFirstValue(sql)?.ToString() == "1";
        }

        /// <summary>
        /// Patch and build are ignored here. For example, with minimum 9.2, 9.1.x is too old but
        /// 9.2.0 passes.
        /// </summary>
        private bool IsDatabaseTooOld()
        {
            // if the current major version is lower than the lowest required major version, fail
            // if the current major version is equal to the lowest required major version, but the current minor version is lower, fail.
            if (_currentDbVersionDto.MajorVersion < _minForUpgradeDbVersionDto.MajorVersion ||
                _currentDbVersionDto.MajorVersion == _minForUpgradeDbVersionDto.MajorVersion &&
                _currentDbVersionDto.MinorVersion < _minForUpgradeDbVersionDto.MinorVersion)
            {
                return true;
            }

            return false;
        }

        private bool IsDatabaseTooNew()
        {
            // if the current major version is higher than the program major version, fail
            // if the current major version is equal to the program major version and the current minor version is higher, fail
            // if the current major and minor versions are equal to the program's required and the current patch is higher, fail.
            if (_currentDbVersionDto.MajorVersion > _targetDbVersionDto.MajorVersion ||
                _currentDbVersionDto.MajorVersion == _targetDbVersionDto.MajorVersion &&
                _currentDbVersionDto.MinorVersion > _targetDbVersionDto.MinorVersion ||
                _currentDbVersionDto.MajorVersion == _targetDbVersionDto.MajorVersion &&
                _currentDbVersionDto.MinorVersion == _targetDbVersionDto.MinorVersion &&
                _currentDbVersionDto.PatchVersion > _targetDbVersionDto.PatchVersion)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The mere existence of the table marks the database as unusable, whatever rows it holds.
        /// </summary>
        private bool HasUpgradeAlreadyFailed()
        {
            return CheckTableExists("sys_upg_error");
        }

        /// <summary>
        /// Build is not part of this test; CheckDatabaseVersion compares it separately.
        /// </summary>
        private bool IsPrimaryDatabaseVersionCorrect()
        {
            if (_currentDbVersionDto.MajorVersion == _targetDbVersionDto.MajorVersion &&
                _currentDbVersionDto.MinorVersion == _targetDbVersionDto.MinorVersion &&
                _currentDbVersionDto.PatchVersion == _targetDbVersionDto.PatchVersion)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Changes the shared cached DTO in place, so later steps and log lines see the new version
        /// even when Update reports an error.
        /// </summary>
        private IResult SetNewVersion(int major, int minor, int patch, int build)
        {
            _currentDbVersionDto.MajorVersion = major;
            _currentDbVersionDto.MinorVersion = minor;
            _currentDbVersionDto.PatchVersion = patch;
            _currentDbVersionDto.BuildVersion = build;
            _currentDbVersionDto.IsLinkedToDatabase = true;
            _currentDbVersionDto.IsDirty = true;

            return _dataSvc.Update(_currentDbVersionDto);
        }

        /// <summary>
        /// Formats the source and target version of the step together with the file's sequence
        /// number.
        /// </summary>
        private static string GetLogMessageForVersionStep(VersionUpgradeStep step, float stepNbr)
        {
            return $"Upgrading {step.SourceMajor}.{step.SourceMinor}.{step.SourcePatch} to {step.TargetMajor}.{step.TargetMinor}.{step.TargetPatch} (Step: {stepNbr})...";
        }

        /// <summary>
        /// Creates the marker table only if it is absent, so each further failure adds one row.
        /// Errors are printed and rethrown.
        /// </summary>
        private void CreateFailedUpgradeTable()
        {
            string createTableSql = "create table if not exists sys_upg_error (FailDate datetime)";

            var date = DateTime.Now.ToSqlDateTimeString();
            string logErrorSql = "insert into sys_upg_error(FailDate) values('" + date + "')";

            try
            {
                _databaseSvc.ExecuteScript(createTableSql, "Log upgrade error");
                _databaseSvc.ExecuteScript(logErrorSql, "Log error time");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the marker first; if that throws, the exception leaves UpgradeDatabase before the
        /// error result is handled or Failed is set.
        /// </summary>
        private UpgradeResultDto SetFailedUpgrade(IResult dbErrorResult, UpgradeResultDto resultDto)
        {
            CreateFailedUpgradeTable();
            _exceptionSvc.HandleErrorResult(dbErrorResult);
            resultDto.Result = UpgradeResultEnum.Failed;
            return resultDto;
        }
        #endregion
    }
}
