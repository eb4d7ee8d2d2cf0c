using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.DataAccessCustom.Services
{
    /// <summary>
    /// Loads and saves login settings and database profiles through the XML config, reconciled
    /// against the MySQL data directory.
    /// </summary>
    [Export(typeof(IDataAccessService<LoginDto>))]
    public class LoginDataAccessService : DataAccessServiceBase<LoginDto>
    {
        private IDataService DataService { get; }
        private IIniService IniSvc { get; }

        private static readonly string[] ServerSchemas = { "mysql", "performance_schema", "sys" };

        [ImportingConstructor]
        public LoginDataAccessService(IDataService dataSvc, IIniService iniSvc)
        {
            DataService = dataSvc;
            IniSvc = iniSvc;
        }


        /// <summary>
        /// Builds the login state from the XML config. Profiles are sorted by name, then stale
        /// local ones are dropped and new data folders added. The result is marked clean.
        /// </summary>
        public override IDto Get(object[] parameterValues)
        {
            var mtdbConfigDto = DataService.SerializeFromXml<MtdbConfigDto>();

            var dbProfiles = new BindingList<DatabaseProfileDto>();
            var dbList = mtdbConfigDto.GetDatabaseList();
            
            if (dbList.Count > 0)
            {
                foreach (var dbProfile in dbList.OrderBy(p => p.ProfileName))
                {
                    dbProfiles.Add(new DatabaseProfileDto
                    {
                        // variables
                        Created = dbProfile.Created, 
                        ProfileName = dbProfile.ProfileName, 
                        ServerAddress = dbProfile.ServerAddress,
                        ServerPort = dbProfile.ServerPort, 
                        DatabaseFolder = dbProfile.DatabaseFolder, 
                        ServerUid = dbProfile.ServerUid,
                        ServerPwd = dbProfile.ServerPwd, 
                        SecureServerPwd = SecureStringService.ConvertToSecureString(dbProfile.ServerPwd),
                        Dynamic = dbProfile.Dynamic,
                        LastBackupDate = dbProfile.LastBackupDate, 
                        LastBackupDirectory = dbProfile.LastBackupDirectory
                    });
                }
            }

            // make sure the profile list is current with what is in the data directory
            dbProfiles = ReconcileProfileList(dbProfiles);

            // generic settings/variables
            var loginData = new LoginDto
            {
                DatabaseProfiles = dbProfiles,
                Created = mtdbConfigDto.Created.ConvertDateString()
            };

            // Last-used and auto-login data are optional; when absent the related LoginDto fields
            // keep their defaults.
            var lastDbInfo = mtdbConfigDto.GetLastDb();

            if (lastDbInfo != null)
            {
                // populate the last used database information for save/restore user experience
                loginData.LastUser = lastDbInfo.LastUser;
                loginData.LastProfileName = lastDbInfo.LastLocation;
                loginData.LastLoginDate = lastDbInfo.LastLoginDate.ConvertDateString();
            }

            var autoLoginData = mtdbConfigDto.GetAutoLogin();

            if (autoLoginData != null)
            {
                // populate the auto login database information for save/restore user experience
                loginData.AutoUser = autoLoginData.AutoUser;
                loginData.AutoPassword = autoLoginData.AutoPassword;
                loginData.AutoProfileName = autoLoginData.AutoProfileName;
            }

            // we've just got data loaded so nothing is dirty
            loginData.SetClean();

            return loginData;
        }


        /// <summary>
        /// Writes a fresh config built only from the source; anything in the old file not carried
        /// by LoginDto is replaced. Throws ArgumentException for a non-LoginDto source.
        /// </summary>
        public override object Update(IDto source)
        {
            var mtdbConfig = new MtdbConfigDto();

            // validate the incoming source type
            if (!(source is LoginDto loginData))
            {
                throw new ArgumentException("Invalid or missing login data.", nameof(source));
            }

            mtdbConfig.Created = loginData.Created.ToShortDateString();

            // populate the last used database information for save/restore user experience
            var lastDbInfo = mtdbConfig.GetLastDb();

            lastDbInfo.LastUser = loginData.LastUser;
            // Login date is always stamped as today, not taken from the source.
            lastDbInfo.LastLoginDate = DateTime.Today.ToSqlDateString();
            lastDbInfo.LastLocation = loginData.LastProfileName;

            // populate the auto login database information for save/restore user experience
            var autoLoginData = mtdbConfig.GetAutoLogin();

            autoLoginData.AutoUser = loginData.AutoUser;
            autoLoginData.AutoPassword = loginData.AutoPassword;
            autoLoginData.AutoProfileName = loginData.AutoProfileName;

            // save the individual database info packets
            var dbProfiles = mtdbConfig.GetDatabaseList();

            // Profiles with no database folder are dropped from the save. For "localhost" profiles
            // the user id and both password forms are written as null, so local credentials are
            // never persisted.
            dbProfiles.AddRange(loginData.DatabaseProfiles.Where(p => !string.IsNullOrEmpty(p.DatabaseFolder)).Select(dbProfile => new DatabaseProfileDto
            {
                // variables
                ProfileName = dbProfile.ProfileName,
                Created = dbProfile.Created,
                ServerAddress = dbProfile.ServerAddress,
                ServerPort = dbProfile.ServerPort,
                DatabaseFolder = dbProfile.DatabaseFolder,

                ServerUid = dbProfile.ServerAddress == "localhost" ? null : dbProfile.ServerUid,
                ServerPwd = dbProfile.ServerAddress == "localhost" ? null : SecureStringService.ConvertSecureStringToString(dbProfile.SecureServerPwd),
                SecureServerPwd = dbProfile.ServerAddress == "localhost" ? null : dbProfile.SecureServerPwd,
                Dynamic = dbProfile.Dynamic,
                LastBackupDate = dbProfile.LastBackupDate,
                LastBackupDirectory = dbProfile.LastBackupDirectory
            }));

            mtdbConfig.DatabaseProfiles = dbProfiles.ToArray();

            // save all of our profile data
            var rtnVal = DataService.DeserializeToXml<MtdbConfigDto>(mtdbConfig);

            // tell the system the profile data is no longer dirty
            if (rtnVal)
            {
                source.SetClean();
            }

            return rtnVal;
        }


        /// <summary>
        /// Mutates and returns the same list it receives. Throws ArgumentException when the
        /// configured data directory does not exist, after the removal pass has already run.
        /// </summary>
        private BindingList<DatabaseProfileDto> ReconcileProfileList(BindingList<DatabaseProfileDto> currentDatabaseProfiles)
        {
            var databaseProfiles = currentDatabaseProfiles;

            // initialize our INI utility processor
            var iniFile = ApplicationService.ServerIniFile;
            // Points the shared INI service at the server INI file; later reads depend on this
            // call coming first.
            IniSvc.SetIniFile(iniFile);

            // get the data directory where master list of databases is configured
            var dataDir = IniSvc.ReadValue("mysqld", "datadir");
            // since MySQL favors '/' instead of the system's separator convert it
            dataDir = dataDir.Replace('/', Path.DirectorySeparatorChar);

            // get the default server port setting
            var default_server_port = IniSvc.ReadValue("mysqld", "port");

            // get the default server ip address
            var default_server_ip4 = IniSvc.ReadValue("mysqld", "bind-address");

            // remove any existing profiles that point to a database that no longer exists
            for (var i = databaseProfiles.Count - 1; i >= 0; i--)
            {
                var profile = databaseProfiles[i];

                if (profile.IsLocalDatabase && !profile.Dynamic)
                {
                    // check to see if the folder exists
                    if (!Directory.Exists(Path.Combine(dataDir, profile.DatabaseFolder)))
                    {
                        databaseProfiles.RemoveAt(i);
                    }
                }
            }


            // Checked after the removal pass, so with a missing data directory every local
            // non-dynamic profile has already been removed from the list before the throw.
            if (!Directory.Exists(dataDir))
            {
                // we can't read the data directory, so whine and be done
                throw new ArgumentException($"The configured data directory {dataDir} is not valid.");
            }

            // get a list of all directories in this directory
            var directoryList = new List<string>(Directory.EnumerateDirectories(dataDir));

            foreach (var directory in directoryList)
            {
                // every database folder of the server holds a db.opt file
                var dbFolder = Path.GetFileName(directory);

                // Only folders holding db.opt are treated as databases; others are skipped. The
                // server's own schemas (MariaDB gives them a db.opt too) are not profiles.
                if (File.Exists(Path.Combine(directory, "db.opt")) && !ServerSchemas.Contains(dbFolder))
                {
                    // check to see if this directory exists ALREADY in our MTDB.cfg
                    var databaseProfile = databaseProfiles.FirstOrDefault(p => p.DatabaseFolder == dbFolder);

                    if (databaseProfile == null)
                    {
                        // New profiles take the INI bind address and port, and use the folder name
                        // as the profile name.
                        var newDbProfile = new DatabaseProfileDto
                        {
                            Created = $"{DateTime.Today.ToShortDateString()}",
                            DatabaseFolder = dbFolder,
                            ServerAddress = default_server_ip4,
                            ServerPort = default_server_port,
                            ProfileName = dbFolder,
                            Dynamic = false
                        };

                        // it isn't, so add it
                        databaseProfiles.Add(newDbProfile);
                    }
                }
            }


            return databaseProfiles;
        }
    }
}
