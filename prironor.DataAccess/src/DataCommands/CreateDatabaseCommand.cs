/*
 * Builds a new database from the schema scripts supplied by ISchemaService, sets up its login
 * profile, first application user and starting preferences, and reports percent progress through
 * an optional callback. Execute runs the steps in a fixed order: drop and recreate the database,
 * hand the new profile's credentials to DataSvc, script in every schema object, add the user, save
 * the profile to the database list, then write the maintenance dates and the version record. Later
 * steps write into tables created by earlier ones, so the order cannot change. Every step except
 * the preference one throws on failure, so Execute returns Ok only when all of them complete.
 */
using System;
using System.Collections.Generic;
using System.Security;
using prironor.DataAccess.Base;
using prironor.DataAccess.Services;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Server;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.DataCommands
{
    public class CreateDatabaseCommand : DataCommandBase
    {
        #region Constructors 

        public CreateDatabaseCommand(string profileName, string databaseFolderName, string newUserName, SecureString newUserPass, Action<int, string> progressUpdateCallback)
        {
            ProfileName = profileName;
            DatabaseFolderName = databaseFolderName;
            NewUserName = newUserName;
            NewUserPass = newUserPass;
            ProgressUpdateCallback = progressUpdateCallback;
        }

        #endregion

        #region Public Properties			

        private string ProfileName { get; }
        private string DatabaseFolderName { get; }
        private string NewUserName { get; }
        private SecureString NewUserPass { get; }
        private Action<int, string> ProgressUpdateCallback { get; }

        /// <summary>
        /// FileCount and ProgressMax are decimal so the percentage division for each schema file
        /// keeps its fraction. ProgressCurrent holds the last percent reported.
        /// </summary>
        private decimal FileCount { get; set; }
        private decimal ProgressMax { get; set; }
        private int ProgressCurrent { get; set; }

        /// <summary>
        /// Both services are resolved through MEF in Initialize, which must run before any step
        /// that uses them.
        /// </summary>
        private IServerService _serverSvc;
        private ISchemaService _schemaSvc;

        #endregion

        #region Public Methods	

        public override IResult Execute()
        {
            Initialize();

            /// begin new databse steps

            CreateDatabase();

            CreateDefaultProfileDto();

            ProcessAndCreateDatabaseObjects();

            CreateDefaultUser();

            UpdateDatabaseConfigFile();

            SetDbMaintAndBackupPreferences();

            UpdateSysVersionTable();

            /// finished

            ProgressUpdateCallback?.Invoke(100, "Finished");

            Log.Info("Database created successfully.");

            return new Ok();
        }

        private void Initialize()
        {
            Log.Info("Initializing CreateDatabase command...");

            FileCount = 0;

            ProgressCurrent = 0;

            ProgressUpdateCallback?.Invoke(ProgressCurrent, "Preparing...");

            _schemaSvc = MefService.GetExportedValue<ISchemaService>();

            _serverSvc = MefService.GetExportedValue<IServerService>();

            // Adding 3 keeps the per-file percentages below 100, e.g. 57 objects give ProgressMax
            // 60, so the last file reports 95, the two later steps 96 and 97, and Execute sends
            // 100 at the end.
            ProgressMax = _schemaSvc.GetTotalCreateObjectCount();

            // add 3 for steps that don't process files below
            ProgressMax += 3;
        }

        private void CreateDatabase()
        {
            Log.Info("Creating database " + DatabaseFolderName + "...");

            try
            {
                Log.Info("Dropping/creating database shell...");

                // The folder name is escaped through DatabaseSvc before it goes into the SQL text.
                // Any existing database with the same name is dropped first, so its contents are
                // lost.
                string dbName = DatabaseSvc.EscapeString(DatabaseFolderName);

                string shellCmd = "drop database if exists " + dbName + "; create database " + dbName + ";";

                DatabaseSvc.ExecuteScript(shellCmd, "Drop & Create " + dbName, ";");
            }
            catch (Exception ex)
            {
                throw new ProgramException("Unable to create database: " + ProfileName + " as server folder " + DatabaseFolderName, ex);
            }
        }

        private void CreateDefaultProfileDto()
        {
            Log.Info("Creating new profile...");

            // Server address and port come from the server's ini settings. DataSvc receives these
            // credentials before any schema object is scripted in.
            ServerSettingsDto iniSettings = _serverSvc.GetIniSettings();
            var profile = new DatabaseProfileDto
            {
                ProfileName = ProfileName,
                AppUserName = NewUserName,
                AppPassword = NewUserPass,
                DatabaseFolder = DatabaseFolderName,
                ServerAddress = iniSettings.ServerBindAddress,
                ServerPort = iniSettings.ServerPort
            };

            try
            {
                DataSvc.SetLoginCredentials(profile);
            }
            catch (Exception ex)
            {
                throw new ProgramException("Unable to create database profile for " + NewUserName + ".", ex);
            }
        }

        private void ProcessAndCreateDatabaseObjects()
        {
            // Order matters: tables must exist before views, data and triggers, and procedures and
            // functions before views and data that may call them.
            var fileStructures = new List<SchemaObjectTypeEnum>
            {
                SchemaObjectTypeEnum.Tables,
                SchemaObjectTypeEnum.StoredProcedures,
                SchemaObjectTypeEnum.Functions,
                SchemaObjectTypeEnum.Views,
                SchemaObjectTypeEnum.Data,
                SchemaObjectTypeEnum.Triggers
            };

            foreach (SchemaObjectTypeEnum objectType in fileStructures)
            {
                Log.Info($"Creating {objectType} objects...");

                // A null file list for an object type is skipped. Each file counts toward progress
                // before it runs, and the first script that fails stops the whole build with a
                // DataCommandException naming its resource.
                SchemaFile[] charTypes = _schemaSvc.GetFiles(objectType, false);
                if (charTypes == null)
                {
                    continue;
                }

                foreach (SchemaFile schemaFile in charTypes)
                {
                    string resourceName = schemaFile.ResourcePath;

                    FileCount++;

                    if (ProgressUpdateCallback != null)
                    {
                        string msg = "Processing " + schemaFile.FileName + "...";

                        // The percent is files done over ProgressMax, cut down by the int cast,
                        // e.g. file 10 with ProgressMax 60 gives 16.67, sent as 16.
                        ProgressCurrent = (int)((FileCount / ProgressMax) * 100.0m);

                        ProgressUpdateCallback(ProgressCurrent, msg);
                    }

                    try
                    {
                        string objText = _schemaSvc.GetSchemaObjectText(objectType, resourceName);

                        DatabaseSvc.ExecuteScript(objText, resourceName, ";");

                    }
                    catch (Exception ex)
                    {
                        throw new DataCommandException("Unable to process " + resourceName + ".", ex);
                    }

                }
            }
            
        }

        private void CreateDefaultUser()
        {
            // With a null or empty user name, no application user is created. Otherwise the user
            // is put in security group 1 with a hashed password, CurrentUserId 0, and progress
            // goes up by one percent.
            if (!string.IsNullOrEmpty(NewUserName))
            {
                Log.Info("Creating default user: " + NewUserName + "...");

                ProgressUpdateCallback?.Invoke(++ProgressCurrent, "Creating User...");

                var newUser = new UserSecDto
                {
                    IsActive = true,
                    CreatedDate = DateTime.Now,
                    IsHidden = false,
                    IsLoggedIn = false,
                    SecGroupId = 1,
                    UserName = NewUserName,
                    Userpass = PasswordHashingService.CreateHash(NewUserPass),
                    CurrentUserId = 0,
                    UpdatedDate = DateTime.Now
                };

                IResult result = DataSvc.Update(newUser);
                if (result.IsError)
                {
                    throw new DataCommandException(result.Message, result.Ex);
                }
            }
        }

        private void UpdateDatabaseConfigFile()
        {
            Log.Info("Adding profile: " + ProfileName + " to database list...");

            ProgressUpdateCallback?.Invoke(++ProgressCurrent, "Updating Database List...");

            try
            {
                // This list entry carries no user name or password and sets LastBackupDate to now.
                // It is saved through UpdateDatabaseProfileCommand by blocking on the async call's
                // Result, and an error result thrown just below is caught and wrapped again in the
                // ProgramException.
                var profile = new DatabaseProfileDto
                {
                    Created = DateTime.Now.ToShortDateString(),
                    ProfileName = ProfileName,
                    DatabaseFolder = DatabaseFolderName,
                    ServerAddress = DatabaseSvc.DbServerAddress,
                    ServerPort = DatabaseSvc.DbServerPort,
                    LastBackupDate = DateTime.Now
                };

                IResult result = DataSvc.CommandAsync(new UpdateDatabaseProfileCommand(profile)).Result;

                if (result.IsError)
                {
                    throw new DataCommandException(result.Message, result.Ex);
                }
            }
            catch (Exception ex)
            {
                throw new ProgramException("Unable to add new database to database profile list.", ex);
            }
        }

        /// <summary>
        /// Today's date is stored as both the last table-check and the last backup date. Any
        /// failure is only logged, so database creation still succeeds.
        /// </summary>
        private void SetDbMaintAndBackupPreferences()
        {
            try
            {
                // ReSharper disable PossibleNullReferenceException

                UserPreferenceDto pref = DataSvc.GetPreference(Preference.TableCheckDate);
                pref.PreferenceValue = DateTime.Today.ToShortDateString();
                DataSvc.Update(pref);

                pref = DataSvc.GetPreference(Preference.BackupDate);
                pref.PreferenceValue = DateTime.Today.ToShortDateString();
                DataSvc.Update(pref);

                // ReSharper restore PossibleNullReferenceException
            }
            catch (Exception)
            {
                Log.Info("Unable to default last backup and table maintenance dates for database \"" + DatabaseFolderName + "\".");
            }
        }

        private void UpdateSysVersionTable()
        {
            // Written last, so a failure here throws after the database, user and profile already
            // exist.
            VersionDto serverVersion = ApplicationService.RequiredDatabaseVersion;
            serverVersion.IsLinkedToDatabase = true; // need to indicate that these objects came from db since we pushed them there early process
            serverVersion.IsDirty = true;
            
            IResult result = DataSvc.Update(serverVersion);
            if (result.IsError)
            {
                throw new ProgramException("Unable to set database version. " + result.Message);
            }
        }

        #endregion
    }
}
