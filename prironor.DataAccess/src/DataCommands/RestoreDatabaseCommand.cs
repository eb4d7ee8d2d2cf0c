// ReSharper disable StringLiteralTypo

using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Threading;
using prironor.DataAccess.Base;
using prironor.Mef;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Restores a backup file into a freshly created database. First the backup is checked and
    /// possibly rewritten, and the target is dropped and recreated. Then the mariadb client runs
    /// the script. Finally, logins are cleared, leftover tables are dropped and the database is
    /// added to the profile list.
    /// </summary>
    [Export]
    public class RestoreDatabaseCommand : DataCommandBase
    {
        /// <summary>
        /// Supplies the server's base and data directories. They are used to find the mariadb
        /// client and, as a fallback, to delete a database folder on disk.
        /// </summary>
        private readonly IDirectoryService _directorySvc;

        /// <summary>
        /// progressUpdateCallback may be null, and every progress report checks for that first. It
        /// receives a percentage and a status text.
        /// </summary>
        public RestoreDatabaseCommand(IDirectoryService dirSvc, string backupFileName, string databaseFolderName, string databaseProfileName,
            Action<int, string> progressUpdateCallback)
        {
            BackupFileName = backupFileName;
            DatabaseFolderName = databaseFolderName;
            DatabaseProfileName = databaseProfileName;
            ProgressUpdateCallback = progressUpdateCallback;
            _directorySvc = dirSvc;
        }

        private string DatabaseFolderName { get; }

        private string DatabaseProfileName { get; }

        private string BackupFileName { get; }

        private Action<int, string> ProgressUpdateCallback { get; }

        [ExcludeFromCodeCoverage]
        public override IResult Execute()
        {
            // Each step returns a result, and the first one with IsError is returned at once.
            // Nothing already dropped or created is undone, so a failed restore can leave an empty
            // target database behind.
            IResult restoreResult;

            if (!File.Exists(BackupFileName))
            {
                var error = new FileNotFoundException(@"The selected backup file does not exist.");
                return new AppError(error);
            }

            // Validation runs before anything else touches the server because it can strip
            // database statements out of the backup that the client later executes.
            restoreResult = ValidateBackupFile();
            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            Log.Info($"Restoring database from {BackupFileName} as {DatabaseFolderName}...");

            ProgressUpdateCallback?.Invoke(10, "Preparing...");

            restoreResult = UpdateLastRestoreLocationPreference();

            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            // Dropping must come first because CreateNewDatabase issues a plain create database,
            // which fails when the name already exists.
            restoreResult = DropExistingDatabase();

            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            restoreResult = CreateNewDatabase();

            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            // Credentials are switched to the new profile before the restore and set again from
            // the same profile afterwards.
            var dbProfile = ActivateNewProfile();

            restoreResult = RunRestoreProcess();

            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            Log.Info("Setting login credentials...");
            DataSvc.SetLoginCredentials(dbProfile);

            ProgressUpdateCallback?.Invoke(80, "Cleaning up...");
            // Both cleanup steps log and swallow their own failures, so neither can stop the
            // restore.
            ClearOldConnectionInfo();
            RemoveOldKnownTempTables();

            ProgressUpdateCallback?.Invoke(95, "Updating Database List...");

            // Only after the data is restored is the database added to the profile list, with the
            // server address and port taken from DatabaseSvc.
            restoreResult = UpdateDatabaseConfigFile();

            if (restoreResult.IsError)
            {
                return restoreResult;
            }

            ProgressUpdateCallback?.Invoke(100, "Finished");
            Log.Info("Restore Completed.");

            return new Ok();
        }

        /// <summary>
        /// Builds a profile from the name, folder and current server settings, with today's short
        /// date as Created, and saves it through UpdateDatabaseProfileCommand.
        /// </summary>
        private IResult UpdateDatabaseConfigFile()
        {
            try
            {
                var profile = new DatabaseProfileDto
                {
                    Created = DateTime.Now.ToShortDateString(),
                    ProfileName = DatabaseProfileName,
                    DatabaseFolder = DatabaseFolderName,
                    ServerAddress = DatabaseSvc.DbServerAddress,
                    ServerPort = DatabaseSvc.DbServerPort
                };

                // The command is waited on, so a failure inside it is caught here and returned as
                // an error.
                IResult result = DataSvc.CommandAsync(new UpdateDatabaseProfileCommand(profile)).GetAwaiter().GetResult();

                if (result.IsError)
                {
                    // Rethrowing an error result lets the single catch below wrap both command
                    // errors and exceptions in the same DbError message.
                    throw new DataCommandException(result.Message, result.Ex);
                }
            }
            catch (Exception ex)
            {
                var message = "Unable to add new database to database profile list.";
                return new DbError(message, ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Drops a fixed list of tables in the restored database. "if exists" keeps a missing table
        /// from raising an error, and any failure is only logged.
        /// </summary>
        private void RemoveOldKnownTempTables()
        {
            var sb = new StringBuilder();
            sb.AppendLine("drop table if exists fromdata;");
            sb.AppendLine("drop table if exists fromdata2;");
            sb.AppendLine("drop table if exists wheredata;");
            sb.AppendLine("drop table if exists wheredata2;");

            sb.AppendLine("drop table if exists pbcatcol;");
            sb.AppendLine("drop table if exists pbcatedt;");
            sb.AppendLine("drop table if exists pbcatfmt;");
            sb.AppendLine("drop table if exists pbcattbl;");
            sb.AppendLine("drop table if exists pbcatvld;");

            var script = sb.ToString();

            try
            {
                DatabaseSvc.ExecuteScript(script, @"Drop Temp Tables");
            }
            catch (Exception ex)
            {
                Log.Error(ex, @"(Ignored) Unable to drop old/known temp tables.");
            }
        }

        /// <summary>
        /// Marks every user as logged out after a restore, but only when the second element of the
        /// current database version is 9 or more. Lower versions are left alone, and any failure is
        /// logged and ignored.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void ClearOldConnectionInfo()
        {
            try
            {
                var dbVersionSvc = MefService.GetExportedValue<IDatabaseVersionService>();
                var currentDbVersion = dbVersionSvc.GetCurrentVersion();

                if (currentDbVersion[1] >= 9)
                {
                    DatabaseSvc.ExecuteScript(@"update user_sec set login_ind = 'N' where login_ind <> 'N';", "Clear All Logins");
                }
            }
            catch (Exception ex)
            {
                Log.Error(@"(Ignored) Unable to update login flag after restore. " + ex.Message);
            }
        }

        /// <summary>
        /// Checks that the client program exists, writes the password to a temporary option file,
        /// builds the command line and runs the client hidden until it finishes. A missing program,
        /// a false return or an exception each give an AppError.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private IResult RunRestoreProcess()
        {
            Log.Info("Checking server...");
            if (ProgressUpdateCallback != null)
            {
                // The 250 ms pauses happen only when a callback is set; without one, the steps run
                // with no delay.
                Thread.Sleep(250);
                ProgressUpdateCallback(20, "Checking server...");
            }

            // Uses the mariadb client found in the server's bin folder.
            var serverPath = _directorySvc.GetServerBaseDirectory();
            // Path.Combine gives <server base>/bin/mariadb. The same bin folder is passed to
            // RunHiddenProcessAndWait below.
            var mySqlPath = Path.Combine(serverPath, "bin", "mariadb");

            if (!File.Exists(mySqlPath))
            {
                var exDirEx = new DataCommandException("The database server program cannot be found in your installation.");
                return new AppError(exDirEx);
            }

            if (ProgressUpdateCallback != null)
            {
                Thread.Sleep(250);
                Log.Info("Preparing...");
                ProgressUpdateCallback(40, "Preparing...");
            }

            // The password is passed in a temporary option file, which must be the first option.
            // The script and the database name are quoted because paths and names may contain spaces.
            var optionFile = Path.GetTempFileName();
            // Values that can contain spaces go through QuoteArgument, while the user, host and
            // port are appended unquoted. The -e option makes the client run source on the backup
            // file against the database named last on the command line.
            var restoreCliArgs = @"--defaults-extra-file=" + QuoteArgument(optionFile) +
                                 " -u " + DatabaseSvc.DbServerUid +
                                 " -h " + DatabaseSvc.DbServerAddress +
                                 " --port " + DatabaseSvc.DbServerPort +
                                 " -e " + QuoteArgument("source " + BackupFileName) +
                                 " " + QuoteArgument(DatabaseFolderName);

            if (ProgressUpdateCallback != null)
            {
                Thread.Sleep(250);
                ProgressUpdateCallback(60, "Restoring...");
            }

            try
            {
                // Backslashes are doubled before double quotes are escaped, so a password of a"b\
                // is written as password="a\"b\\". In the reverse order, the backslashes added for
                // the quotes would be doubled as well. The finally block deletes the file whether
                // the run succeeds or not.
                File.WriteAllText(optionFile, "[client]\npassword=\"" +
                    SecureStringService.ConvertSecureStringToString(DatabaseSvc.DbServerPwd).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"\n");

                Log.Info("Starting restore...");

                var result = ProcessHelper.RunHiddenProcessAndWait("mariadb", Path.Combine(serverPath, "bin"), restoreCliArgs, 600);

                // A false return from RunHiddenProcessAndWait is reported as a timeout.
                if (!result)
                {
                    Log.Error(@"Restore timed out.");
                    return new AppError("Restore timed out.");
                }
            }
            catch (Exception e)
            {
                Log.Error(@"Restore failed. " + e.Message);
                return new AppError("Restore failed.", e);
            }
            finally
            {
                // Deleting the option file is best-effort; a failure here does not change the
                // result.
                try
                {
                    File.Delete(optionFile);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return new Ok();
        }

        /// <summary>
        /// Wraps a value in double quotes using the Windows command-line argument rules. Runs of
        /// backslashes are counted and kept as they are unless a quote or the end follows. For
        /// example, a"b becomes "a\"b" and C:\My Dir\ becomes "C:\My Dir\\". A null value gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            var backslashes = 0;

            foreach (var c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // n backslashes before a quote become 2n+1: the pairs stay literal
                    // backslashes, and the extra one makes the quote literal.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }

                sb.Append(c);
                backslashes = 0;
            }

            // Trailing backslashes are doubled so the closing quote is not escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');

            return sb.ToString();
        }

        /// <summary>
        /// Builds a profile holding only the name and folder and hands it to SetLoginCredentials.
        /// Execute reuses the returned profile after the restore.
        /// </summary>
        private DatabaseProfileDto ActivateNewProfile()
        {
            Log.Info(@"Activating new profile...");

            var dbProfile = new DatabaseProfileDto
            {
                ProfileName = DatabaseProfileName,
                DatabaseFolder = DatabaseFolderName
            };

            Log.Info("Setting login credentials...");
            DataSvc.SetLoginCredentials(dbProfile);
            return dbProfile;
        }

        [ExcludeFromCodeCoverage]
        private IResult CreateNewDatabase()
        {
            Log.Info($"Creating database {DatabaseFolderName}...");
            // Backticks in the name are doubled so it stays one quoted identifier; for example,
            // my`db becomes `my``db`.
            var databaseName = DatabaseFolderName?.Replace("`", "``");
            var sqlStatement = $"create database `{databaseName}`;";

            try
            {
                DatabaseSvc.ExecuteScript(sqlStatement, $"Create Database {DatabaseFolderName}");
            }
            catch (Exception ex)
            {
                return new DbError("Unable to create database.", ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Writes the backup file's folder under the key LastRestoreDir in the server ini file. A
        /// failure returns an AppError and stops the restore before anything is dropped.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private IResult UpdateLastRestoreLocationPreference()
        {
            try
            {
                Log.Info(@"Saving restore location...");
                var iniSvc = MefService.GetExportedValue<IIniService>();
                iniSvc.SetIniFile(ApplicationService.ServerIniFile);

                // Stores the folder of the backup file.
                var lastRestoreDir = Path.GetDirectoryName(BackupFileName);
                iniSvc.WriteValue("mtpgm", "LastRestoreDir", lastRestoreDir);
            }
            catch (Exception ex)
            {
                return new AppError("Unable to save last restore location.", ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Removes the target database. A DatabaseException falls back to deleting its folder in
        /// the server data directory, while any other exception returns a DbError.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private IResult DropExistingDatabase()
        {
            Log.Info($"Making sure database {DatabaseFolderName} doesn't exist...");

            IResult result;

            // Uses the same backtick doubling as CreateNewDatabase.
            var databaseName = DatabaseFolderName?.Replace("`", "``");
            var sqlStatement = $"drop database if exists `{databaseName}`;";

            try
            {
                DatabaseSvc.ExecuteScript(sqlStatement, $"Drop Database {DatabaseFolderName}");
                result = new Ok();
            }
            catch (DatabaseException)
            {
                result = DeletePhysicalDatabaseFolder(DatabaseFolderName);
            }
            catch (Exception ex)
            {
                result = new DbError("Unable to drop existing database. Please restart your computer and try again.", ex);
            }

            return result;
        }

        /// <summary>
        /// Recursively deletes &lt;data directory&gt;/&lt;folder name&gt; if it exists; a missing
        /// folder counts as success. If Path.Combine throws, for example on a null name, that is
        /// reported as an invalid data directory.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private IResult DeletePhysicalDatabaseFolder(string databaseFolderName)
        {
            var serverBasePath = _directorySvc.GetServerDataDirectory();

            string databasePath;

            try
            {
                databasePath = Path.Combine(serverBasePath, databaseFolderName);
            }
            catch (Exception ex)
            {
                return new AppError("The configured data directory is not valid.", ex);
            }

            if (Directory.Exists(databasePath))
            {
                Log.Info($"Deleting physical database folder {databasePath}...");

                try
                {
                    Directory.Delete(databasePath, true);
                }
                catch (Exception ex)
                {
                    return new AppError("Unable to drop existing database. Please restart your computer and try again.", ex);
                }
            }

            return new Ok();
        }

        /// <summary>
        /// Copies the backup to a temporary file, leaving out the first DROP DATABASE comment,
        /// CREATE DATABASE line and USE line found in its first 99 lines, each at most once.
        /// Without them, the script runs in the database named on the client command line. If
        /// anything was left out, the temporary file replaces the backup and the original is kept
        /// as &lt;backup&gt;.orig; otherwise the backup is left as it is.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private IResult ValidateBackupFile()
        {
            var tempFile = Path.GetTempFileName();

            try
            {
                var droppedDb = false;
                var createdDb = false;
                var usedDb = false;
                var linesWritten = false;

                var lineCount = 0;

                using (var sw = new StreamWriter(tempFile))
                {
                    foreach (var line in File.ReadLines(BackupFileName))
                    {
                        lineCount++;

                        if (lineCount < 100)
                        {
                            if (!droppedDb && line.Contains("/*!40000 DROP DATABASE IF EXISTS"))
                            {
                                droppedDb = true;
                                linesWritten = true;
                                continue;
                            }

                            if (!createdDb && line.Contains("CREATE DATABASE "))
                            {
                                createdDb = true;
                                linesWritten = true;
                                continue;
                            }

                            if (!usedDb && line.Contains("USE `"))
                            {
                                usedDb = true;
                                linesWritten = true;
                                continue;
                            }
                        }
                        else
                        {
                            if (!linesWritten)
                            {
                                break;
                            }
                        }

                        sw.WriteLine(line);
                    }
                }

                if (!linesWritten)
                {
                    try
                    {
                        if (File.Exists(tempFile))
                        {
                            File.Delete(tempFile);
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }

                    return new Ok();
                }

                // File.Replace moves the temporary file over the backup and saves the old backup
                // beside it with .orig appended.
                File.Replace(tempFile, BackupFileName, BackupFileName + ".orig");

                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError("Unable to validate backup file.", ex);
            }
        }
    }
}
