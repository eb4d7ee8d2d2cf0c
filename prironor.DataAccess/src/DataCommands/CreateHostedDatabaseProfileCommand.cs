/*
 * Saves a profile for a database hosted on an existing server, with no schema created, and then
 * hands that profile to DataSvc as the login credentials. Execute reports 0, then 1, then 100
 * percent through the optional callback. Any failure while saving or activating is rethrown as
 * ProgramException, so Ok is returned only when both succeed.
 */
using System;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class CreateHostedDatabaseProfileCommand : DataCommandBase
    {
        #region Constructors 

        public CreateHostedDatabaseProfileCommand(HostedDatabaseDto hostingData, Action<int, string> progressUpdateCallback)
        {
            HostedDto = hostingData;
            ProgressUpdateCallback = progressUpdateCallback;
        }

        #endregion

        #region Public Properties	

        private HostedDatabaseDto HostedDto { get; }

        private Action<int, string> ProgressUpdateCallback { get; }

        private int ProgressCurrent { get; set; }

        #endregion

        #region Public Methods	
        public override IResult Execute()
        {
            Initialize();

            UpdateDatabaseConfigFile();

            ProgressUpdateCallback?.Invoke(100, "Finished");

            Log.Info("Hosting Profile saved successfully.");

            return new Ok();
        }

        #endregion

        #region Private Methods	

        private void Initialize()
        {
            Log.Debug("Initializing CreateHostedDatabaseProfile command...");

            ProgressCurrent = 0;

            ProgressUpdateCallback?.Invoke(ProgressCurrent, "Preparing...");

        }

        private void UpdateDatabaseConfigFile()
        {
            Log.Info("Adding profile: " + HostedDto.ProfileName + " to database list...");

            // ProgressCurrent was set to 0 by Initialize, so this report is 1 percent.
            ProgressUpdateCallback?.Invoke(++ProgressCurrent, "Updating Database List...");

            try
            {
                // A local database is saved with an empty port and any other with its port number
                // as text. Unlike a newly created database, this profile keeps the server user
                // name and password.
                var profile = new DatabaseProfileDto
                {
                    Created = DateTime.Now.ToShortDateString(),
                    ProfileName = HostedDto.ProfileName,
                    DatabaseFolder = HostedDto.DatabaseFolderName,
                    ServerAddress = HostedDto.IpAddress,
                    ServerPort = HostedDto.IsLocalDatabase ? string.Empty : HostedDto.PortNumber.ToString(),
                    ServerUid = HostedDto.ServerUserName,
                    ServerPwd = HostedDto.ServerPassword
                };

                IResult result = DataSvc.CommandAsync(new UpdateDatabaseProfileCommand(profile)).Result;

                if (result.IsError)
                {
                    throw new DataCommandException(result.Message, result.Ex);
                }

                // Activation runs only after the list update returned no error, so a failed save
                // never changes the login credentials.
                ActivateNewProfile(profile);
            }
            catch (Exception ex)
            {
                throw new ProgramException("Unable to add new database to database profile list.", ex);
            }
        }

        private void ActivateNewProfile(DatabaseProfileDto profile)
        {
            DataSvc.SetLoginCredentials(profile);
        }

        #endregion
    }
}
