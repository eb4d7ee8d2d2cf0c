/*
 * Exercises the data service against the MariaDB that the fixture owns. It covers creating a
 * database, logging in, inserting, updating, reading, listing and deleting user rows, storing a
 * preference, restoring a backup into a new database, and starting and stopping a server from its
 * ini file. Most tests first call LoginToTestDatabase so that DataSvc works on the shared test
 * database, then check the job's IResult and read the table back with raw SQL through ScalarInt.
 * Every test in the "MariaDb" collection shares one database, so rows stay for later tests and
 * each test uses user names of its own. The server test swaps the fixture's server ini for its own
 * and puts the saved text back in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Server;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The data layer's jobs against the private MariaDB of MariaDbFixture.
    /// </summary>
    [Collection("MariaDb")]
    public class DataLayerTests
    {
        /// <summary>
        /// One fixture instance is shared by every test class in the "MariaDb" collection, so the
        /// database and the login state carry over from one test to the next.
        /// </summary>
        private readonly MariaDbFixture _db;

        public DataLayerTests(MariaDbFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Every call goes through the fixture's one data service, so a login made by one test is
        /// still in force in the next.
        /// </summary>
        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Joins the message and the exception into the text an assertion shows when it fails. A
        /// null Ex leaves only the message and a trailing space.
        /// </summary>
        private static string Describe(IResult result) => result.Message + " " + result.Ex;

        /// <summary>
        /// Reads the first column of the first row. A query that returns no row throws rather than
        /// giving zero, which is why the checks use count(*) queries that always return one row.
        /// </summary>
        private int ScalarInt(string sql) => Convert.ToInt32(DataSvc.GetRawDataSet("test", sql).Tables[0].Rows[0][0]);

        /// <summary>
        /// The key is left unset, so the first Update on this object inserts a row rather than
        /// changing one.
        /// </summary>
        private UserSecDto NewUser(string name) => new UserSecDto
        {
            UserName = name,
            RealName = "Test " + name,
            IsActive = true,
            SecGroupId = 1,
            CreatedDate = DateTime.Now,
            UpdatedDate = DateTime.Now
        };

        [Fact]
        public void CreateDatabaseCommand_BuildsTheSchemaAndTheFirstUser()
        {
            // Creates a database under a name of its own, so the shared test database is not
            // touched.
            IResult result = _db.CreateDatabase("prcreate");

            Assert.True(result.IsOk, Describe(result));
            // The schema counts as built when information_schema lists at least one table under
            // the new schema name.
            Assert.True(ScalarInt("select count(*) from information_schema.tables where table_schema = 'prcreate'") > 0);
            Assert.Equal(1, ScalarInt($"select count(*) from prcreate.user_sec where username = '{MariaDbFixture.AdminUser}'"));
        }

        [Fact]
        public void LoginCommand_RightPasswordGivesTheUserId()
        {
            _db.LoginToTestDatabase();

            // The profile made without a second argument carries the fixture's own password. The
            // wrong-password test passes "wrong" in that place instead.
            IResult result = DataSvc.Command(new LoginCommand(_db.Profile(MariaDbFixture.DatabaseFolder), null));

            Assert.True(result.IsOk, Describe(result));
            // OkReturnValue holds the logged-in user's id boxed as an int, and the cast throws if
            // it holds anything else.
            Assert.Equal(ScalarInt($"select id from user_sec where username = '{MariaDbFixture.AdminUser}'"), (int)result.OkReturnValue);
        }

        [Fact]
        public void LoginCommand_WrongPasswordGivesLoginError()
        {
            _db.LoginToTestDatabase();

            IResult result = DataSvc.Command(new LoginCommand(_db.Profile(MariaDbFixture.DatabaseFolder, "wrong"), null));

            // A bad password comes back as a LoginError result, not as a thrown exception.
            Assert.IsType<LoginError>(result);
        }

        [Fact]
        public void Update_InsertsARowAndSetsItsKey()
        {
            _db.LoginToTestDatabase();
            var user = NewUser("inserted");

            // On an object without a key, Update inserts the row and writes the generated key back
            // into UserSecId, which the count query below then looks up.
            IResult result = DataSvc.Update(user);

            Assert.True(result.IsOk, Describe(result));
            Assert.True(user.UserSecId > 0);
            Assert.Equal(1, ScalarInt($"select count(*) from user_sec where id = {user.UserSecId}"));
        }

        [Fact]
        public void Update_ChangesAnExistingRow()
        {
            _db.LoginToTestDatabase();
            var user = NewUser("updated");
            // This first Update inserts the row. The second one changes that same row, because
            // UserSecId is now set.
            Assert.True(DataSvc.Update(user).IsOk);

            user.RealName = "Changed Name";
            IResult result = DataSvc.Update(user);

            Assert.True(result.IsOk, Describe(result));
            // The row is read back by its key, so the check proves the change reached the table
            // and not just the object in memory.
            Assert.Equal("Changed Name", DataSvc.Get<UserSecDto>(user.UserSecId).RealName);
        }

        [Fact]
        public void Get_ReadsOneRow()
        {
            _db.LoginToTestDatabase();
            var user = NewUser("single");
            Assert.True(DataSvc.Update(user).IsOk);

            var read = DataSvc.Get<UserSecDto>(user.UserSecId);

            Assert.Equal("single", read.UserName);
            // The flag is set on an object that was read from a row.
            Assert.True(read.IsLinkedToDatabase);
        }

        [Fact]
        public void GetCollection_ReadsTheRows()
        {
            _db.LoginToTestDatabase();
            var user = NewUser("listed");
            Assert.True(DataSvc.Update(user).IsOk);

            // The list must hold the row added here as well as the admin user that the database
            // was created with.
            var users = DataSvc.GetCollection<UserSecDto>(0);

            Assert.Contains(users, u => u.UserName == "listed");
            Assert.Contains(users, u => u.UserName == MariaDbFixture.AdminUser);
        }

        [Fact]
        public void Delete_RemovesTheRow()
        {
            _db.LoginToTestDatabase();
            var user = NewUser("deleted");
            Assert.True(DataSvc.Update(user).IsOk);

            IResult result = DataSvc.Delete(user);

            Assert.True(result.IsOk, Describe(result));
            // Counting by the key the insert gave shows the row is gone. Zero means the row has
            // been deleted.
            Assert.Equal(0, ScalarInt($"select count(*) from user_sec where id = {user.UserSecId}"));
        }

        [Fact]
        public void SetPreference_IsReadBack()
        {
            _db.LoginToTestDatabase();
            var preference = DataSvc.GetPreference(Preference.BackupPath);
            preference.PreferenceValue = "/tmp/prironor-backups";

            IResult result = DataSvc.SetPreference(preference);
            // RefreshAllPreferences reloads the stored values, so the GetPreference call below
            // reads the database and not the object that was just changed.
            DataSvc.RefreshAllPreferences();

            Assert.True(result.IsOk, Describe(result));
            Assert.Equal("/tmp/prironor-backups", DataSvc.GetPreference(Preference.BackupPath).PreferenceValue);
        }

        [Fact]
        public void BackupThenRestore_TheRowIsInTheNewDatabase()
        {
            _db.LoginToTestDatabase();
            Assert.True(DataSvc.Update(NewUser("backedup")).IsOk);
            string backupDirectory = Path.Combine(_db.RootDirectory, "backup");
            Directory.CreateDirectory(backupDirectory);

            // Writes prtest.sql into a folder under the fixture's root. The restore below then
            // reads it from the same path.
            IResult backup = DataSvc.Command(new BackupDatabaseCommand(_db.Profile(MariaDbFixture.DatabaseFolder), backupDirectory, "prtest.sql", null));
            Assert.True(backup.IsOk, Describe(backup));

            var directorySvc = MefService.GetExportedValue<IDirectoryService>();
            // Restores into a new database named prrestored, which the count below then queries by
            // schema name.
            IResult restore = DataSvc.Command(new RestoreDatabaseCommand(directorySvc, Path.Combine(backupDirectory, "prtest.sql"), "prrestored", "Restored", null));

            Assert.True(restore.IsOk, Describe(restore));
            Assert.Equal(1, ScalarInt("select count(*) from prrestored.user_sec where username = 'backedup'"));
        }

        [Fact]
        public void ServerService_StartsAndStopsTheServerOfItsIniFile()
        {
            // A server of its own: a fresh data folder, and an engine name no other server has, so
            // the process found by name is this one (a copy, since a process is named after the
            // file it runs, not after a link to it).
            string root = Path.Combine(_db.RootDirectory, "server2");
            string binDirectory = Path.Combine(root, "bin");
            Directory.CreateDirectory(binDirectory);
            File.Copy("/usr/sbin/mariadbd", Path.Combine(binDirectory, "prironor-mdbd"));
            MariaDbFixture.Run("chmod", $"+x {Path.Combine(binDirectory, "prironor-mdbd")}");
            // A link is enough for mariadb-admin, because only the engine is found by its process
            // name.
            MariaDbFixture.Run("ln", $"-s /usr/bin/mariadb-admin {Path.Combine(binDirectory, "mariadb-admin")}");
            string dataDirectory = Path.Combine(root, "data");
            // Builds an empty data folder with normal root authentication, so that the init file
            // can give root a password.
            MariaDbFixture.Run("mariadb-install-db", $"--no-defaults --datadir={dataDirectory} --auth-root-authentication-method=normal");
            string initFile = Path.Combine(root, "init.sql");
            File.WriteAllText(initFile,
                $"ALTER USER 'root'@'localhost' IDENTIFIED BY '{MariaDbFixture.ServerPassword}';\n" +
                $"ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY '{MariaDbFixture.ServerPassword}';\n");

            string serverIni = Path.Combine(_db.ConfigDirectory, "mtsrv.ini");
            // The fixture's ini is kept here and written back in the finally block, so later tests
            // find their own server settings again.
            string savedIni = File.ReadAllText(serverIni);
            // A free port keeps this server from clashing with the fixture's server, which is
            // already running.
            File.WriteAllText(serverIni, MariaDbFixture.ServerIni(dataDirectory, root, MariaDbFixture.GetFreePort(), "prironor-mdbd", root, $"init-file={initFile}\n"));
            try
            {
                var serverSvc = MefService.GetExportedValue<IServerService>();
                var log = new System.Text.StringBuilder();
                // Collects the service's messages so that a failed start or stop shows them in the
                // assertion.
                serverSvc.SetLogCallbackAction(message => log.AppendLine(message));
                DataSvc.SetUseServerCredentials();

                // Start, status and stop all run before any assertion, so the server is stopped
                // even when one of the status checks fails.
                bool started = serverSvc.StartServer();
                IResult statusResult = serverSvc.GetServiceStatus();
                var status = statusResult.OkReturnValue as ServerStatusDto;
                bool stopped = serverSvc.StopServer();

                Assert.True(started, log.ToString());
                Assert.True(status != null && status.IsServerRunning, Describe(statusResult));
                Assert.StartsWith("10.", status.VersionText);
                Assert.True(stopped, log.ToString());
            }
            finally
            {
                File.WriteAllText(serverIni, savedIni);
                // Called again once the original ini is back in place.
                DataSvc.SetUseServerCredentials();

                // A server the job could not stop is stopped here, so it does not outlive the test.
                string pidFile = Path.Combine(root, "server.pid");
                if (File.Exists(pidFile))
                {
                    MariaDbFixture.Run("kill", File.ReadAllText(pidFile).Trim());
                }
            }
        }
    }
}
