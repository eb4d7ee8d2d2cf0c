/*
 * Makes a MariaDB SQL dump of the selected profile's database, places it in the chosen backup
 * folder, and reports progress through an optional callback. Execute checks the target folder and
 * reads the timeout and verification preferences. It then flushes tables with mariadb-admin and
 * runs mariadb-dump into a system temp file. When verification is on, the last 100 bytes of that
 * file are checked for the dump-completed marker before the file is copied to the target and the
 * temp copy is deleted. Last, it records the backup date and, if none is stored yet, the backup
 * folder. Failures up to the copy are thrown as ProgramException rather than returned.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Text;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.DataCommands
{
    [Export]
	public class BackupDatabaseCommand : DataCommandBase
	{
        /// <summary>
        /// Shared message for the flush and dump steps, used whenever RunHiddenProcessAndWait
        /// returns false.
        /// </summary>
        private const string BackupTimeoutMsg = "The process timed out. Increase the backup timeout value in database preferences and try again.";

		#region Constructors 
	
		/// <summary>
		/// progressUpdateCallback may be null, since every progress report in Execute goes through
		/// a null-conditional call.
		/// </summary>
		public BackupDatabaseCommand(DatabaseProfileDto databaseProfile, string backupDirectory, 
            string backupFileName, Action<int,string> progressUpdateCallback)
		{
            SelectedProfile = databaseProfile;
            BackupDirectory = backupDirectory;
            BackupFileName = backupFileName;
            ProgressUpdateCallback = progressUpdateCallback;
        }

        #endregion 

        #region Public Properties			

        private DatabaseProfileDto SelectedProfile { get; }

        private string BackupDirectory { get; }

        private string BackupFileName { get; }

        private Action<int, string> ProgressUpdateCallback { get; }

        #endregion

        #region Public Methods	

        public override IResult Execute()
		{
            Log.Info("Backing up database " + SelectedProfile.DatabaseFolder + "...");
            Log.Info("Backup file: " + BackupFileName + " in " + BackupDirectory + "...");

            // The MariaDB client tools are run from the bin folder under the server base
            // directory, e.g. a base of C:\Srv gives C:\Srv\bin.
            var directorySvc = MefService.GetExportedValue<IDirectoryService>();
            string currentDirectory = directorySvc.GetServerBaseDirectory();
            string serverBinaryDirectory = Path.Combine(currentDirectory, "bin");

            // Both folder checks run before any progress is reported or any process starts, so a
            // bad target fails without touching the server.
            if (!FileHelper.IsFolderWritable(BackupDirectory))
            {
                throw new ProgramException("The specified backup location is not writable.");
            }

            // Only an exact, case-insensitive match of the two path strings is rejected here.
            if (BackupDirectory.Equals(directorySvc.GetServerDataDirectory(), StringComparison.OrdinalIgnoreCase))
            {
                throw new ProgramException("The database cannot be backed up onto itself or into an active database directory.");
            }

            ProgressUpdateCallback?.Invoke(10, "Preparing...");

            // Timeout in seconds: an unparsable or negative value falls back to 240, while 0 is
            // kept and logged as indefinite, e.g. "abc" gives 240, "-5" gives 240, "0" stays 0.
            UserPreferenceDto timeOutPref = DataSvc.GetPreference(Preference.BackupTimeout);

            if (!int.TryParse(timeOutPref.PreferenceValue, out int backupTimeOut))
            {
                backupTimeOut = 240;
            }

            if (backupTimeOut < 0)
            {
                backupTimeOut = 240;
            }

            if (backupTimeOut != 0)
            {
                Log.Info($"TimeOut set to {backupTimeOut} seconds...");
            }
            else
            {
                Log.Info("TimeOut set to Indefinite...");
            }

            // Its BoolValueDisplay decides further down whether the dump's tail is verified.
            UserPreferenceDto lastCheckPref = DataSvc.GetPreference(Preference.VerifyBackup);

            // Loads the profile's server user, password, address and port into DatabaseSvc, and
            // both command lines below read them back from there, so this call must come first.
            DatabaseSvc.SetDatabaseCredentials(SelectedProfile);

            ProgressUpdateCallback?.Invoke(40, "Flushing Tables...");

            Log.Info("Flushing tables...");

            // The password follows -p with no space, as the MariaDB clients expect for an inline
            // password. -f makes the tool go on past errors.
            string flushCmd = "-u " + DatabaseSvc.DbServerUid + " -p" + SecureStringService.ConvertSecureStringToString(DatabaseSvc.DbServerPwd) 
                + " -f -h " + DatabaseSvc.DbServerAddress + " --port " + DatabaseSvc.DbServerPort + " flush-tables";
          
            bool processSuccess = ProcessHelper.RunHiddenProcessAndWait("mariadb-admin", serverBinaryDirectory, flushCmd, backupTimeOut);
            if (!processSuccess)
            {
                throw new ProgramException(BackupTimeoutMsg);
            }

            ProgressUpdateCallback?.Invoke(60, "Performing Backup...");

            // The dump goes to a system temp file first and is only copied to BackupDirectory
            // after the checks pass, so a failed dump leaves no partial file at the target.
            string tempBackupFilePath = Path.GetTempFileName();
            string targetBackupFilePath = Path.Combine(BackupDirectory, BackupFileName);

            Log.Info("Starting backup...");

            // mariadb-dump writes its error log beside the backup, and the verification failure
            // messages point the user to this file.
            string backupErrorFilePath = Path.Combine(BackupDirectory, "backup.err");

            // --opt with --routines also dumps stored procedures and functions. The last argument
            // is the database name held by DatabaseSvc from the profile credentials.
            string cmd = $"--opt -u {DatabaseSvc.DbServerUid} -p{SecureStringService.ConvertSecureStringToString(DatabaseSvc.DbServerPwd)}" +
                $" -f -h {DatabaseSvc.DbServerAddress} --port {DatabaseSvc.DbServerPort} --routines --log-error=\"{backupErrorFilePath}\"" +
                $" --result-file=\"{tempBackupFilePath}\" {DatabaseSvc.DbFolder}";

            try
            {
                processSuccess = ProcessHelper.RunHiddenProcessAndWait("mariadb-dump", serverBinaryDirectory, cmd, backupTimeOut);
                if (!processSuccess)
                {
                    throw new ProgramException(BackupTimeoutMsg);
                }

                // A missing or zero-length temp file means the dump produced nothing, even though
                // the process reported success.
                if (!File.Exists(tempBackupFilePath) || new FileInfo(tempBackupFilePath).Length == 0)
                {
                    throw new ProgramException("The backup file could not be written.");
                }
            }
            catch (Exception ex)
            {
                // Every failure in the try block, including the two ProgramExceptions thrown
                // above, is rethrown with an "Unable to complete backup." prefix.
                throw new ProgramException("Unable to complete backup. " + ex.Message);
            }


            // When the VerifyBackup preference is off, the tail check is skipped and the log tells
            // the user how to check the file by hand.
            if (!lastCheckPref.BoolValueDisplay)
            {
                Log.Info("Backup verification skipped. To verify manually, open the backup file in a text editor (i.e., Notepad) and search for the \"Dump Completed\" message at the end of the file.");
            }
            else
            {
                ProgressUpdateCallback?.Invoke(90, "Verifying...");

                Log.Info("Verifying backup (Dump Completed message)...");

                // sometimes, the file is still locked after the process exits (for big databases)

                if (!FileHelper.WaitForFileUnlock(tempBackupFilePath, 10))
                {
                    throw new ProgramException("The system could not access the backup file to verify that the backup completed successfully. The file is locked.");
                }

                // mariadb-dump ends a complete dump with a "Dump completed" comment line, so only
                // the last 100 bytes are read and searched case-insensitively.
                using (var fs = new FileStream(tempBackupFilePath, FileMode.Open, FileAccess.Read))
                {
                    // A file of 100 bytes or less counts as a failed backup outright, e.g. a
                    // 60-byte file goes straight to the else branch without being read.
                    if (fs.Length > 100)
                    {
                        fs.Seek(-100, SeekOrigin.End);

                        var textBuffer = new byte[100];

                        int bytesRead = fs.Read(textBuffer, 0, textBuffer.Length);

                        string tailText = string.Empty;
                        if (bytesRead > 0)
                        {
                            tailText = Encoding.Default.GetString(textBuffer, 0, bytesRead);
                        }

                        if (!tailText.ToLower().Contains("dump completed"))
                        {
                            string msg = "The system could not verify that the backup completed successfully, even though the backup file exists. \n\nPlease review the " + backupErrorFilePath + " and/or open your backup file in Notepad and verify that the last line indicates \"Dump Completed.\"";
                            throw new ProgramException(msg);
                        }
                    }
                    else
                    {
                        throw new ProgramException("The backup appears to have failed. Please review the " + backupErrorFilePath + " file.");
                    }
                }
            }

            try
            {
                // File.Copy without overwrite throws if targetBackupFilePath already exists, and
                // that lands in the catch below as a copy failure.
                File.Copy(tempBackupFilePath,targetBackupFilePath);

                // The temp file is deleted only once both files are confirmed to exist. A failed
                // delete is only logged and does not fail the backup.
                if (File.Exists(targetBackupFilePath) && File.Exists(tempBackupFilePath))
                {
                    try { File.Delete(tempBackupFilePath); } 
                    catch (Exception ex)
                    {
                        Log.Warn("The temporary backup file \"" + tempBackupFilePath + "\" could not be deleted. " + ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                string msg = "The system could not copy the completed backup file to the target location. (" + ex.GetBaseException().Message + ")";
                throw new ProgramException(msg, ex);
            }

            ProgressUpdateCallback?.Invoke(95, "Cleaning Up...");

            Log.Debug(@"Updating preferences...");

            // The backup file is already in place here. A failed save of the date returns a
            // Warning at once, which skips the backup-path preference and the final 100 progress
            // report.
            UserPreferenceDto backupDatePref = DataSvc.GetPreference(Preference.BackupDate);
            backupDatePref.PreferenceValue = DateTime.Now.ToShortDateTimeString();
            
            IResult updateResult = DataSvc.SetPreference(backupDatePref);
            if (updateResult.IsError)
            {
                return new Warning("Unable to save last backup date.");
            }

            UserPreferenceDto backupDirectoryPref = DataSvc.GetPreference(Preference.BackupPath);
            // The backup folder is saved only when no path is stored yet, so an existing default
            // path is never replaced.
            if (string.IsNullOrEmpty(backupDirectoryPref.PreferenceValue))
            {
                backupDirectoryPref.PreferenceValue = BackupDirectory;

                DataSvc.SetPreference(backupDirectoryPref);
            }

            ProgressUpdateCallback?.Invoke(100, "Finished");

            Log.Info("Backup completed successfully.");

            return new Ok();
		}

	    #endregion
     }
}
