using System;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using MySqlConnector;
using prironor.DataAccess.DataCommands;
using prironor.Mef;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// A private MariaDB for the data-layer tests: a data folder made by mariadb-install-db in a temp
    /// folder, a server on a free port of 127.0.0.1, a config folder (mt.ini, mtsrv.ini, mtdb.config)
    /// named by PRIRONOR_CONFIG_DIR, and MEF composed as the programs compose it. The server is
    /// stopped and the folder removed at the end.
    /// </summary>
    public sealed class MariaDbFixture : IDisposable
    {
        public const string ServerPassword = "prironor-test-pw";
        public const string AdminUser = "tester";
        public const string AdminPassword = "admin-pw";
        public const string DatabaseFolder = "prtest";

        private readonly Process _server;
        private bool _isDatabaseCreated;

        public MariaDbFixture()
        {
            RootDirectory = Path.Combine(Path.GetTempPath(), "prironor-tests-" + Guid.NewGuid().ToString("N"));
            DataDirectory = Path.Combine(RootDirectory, "data");
            ConfigDirectory = Path.Combine(RootDirectory, "config");
            Directory.CreateDirectory(ConfigDirectory);
            Port = GetFreePort();

            Run("mariadb-install-db", $"--no-defaults --datadir={DataDirectory} --auth-root-authentication-method=normal");

            _server = Process.Start(new ProcessStartInfo("/usr/sbin/mariadbd",
                $"--no-defaults --datadir={DataDirectory} --tmpdir={RootDirectory} --port={Port} --bind-address=127.0.0.1 " +
                $"--socket={Path.Combine(RootDirectory, "mariadb.sock")} --pid-file={Path.Combine(RootDirectory, "mariadb.pid")} --user=root")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            _server.OutputDataReceived += (s, e) => { };
            _server.ErrorDataReceived += (s, e) => { };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();

            SetRootPassword();
            WriteConfigFiles();

            Environment.SetEnvironmentVariable("PRIRONOR_CONFIG_DIR", ConfigDirectory);

            // ApplicationService keeps the first config directory it reads for the whole process;
            // a fixture that ran earlier in this app domain may have set it to a folder of its own.
            typeof(ApplicationService).GetField("_configDirectory", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null);

            var bootstrapper = new TestMefBootstrapper();
            bootstrapper.Run();
            MefService.Container = bootstrapper.Container;
        }

        public string RootDirectory { get; }
        public string DataDirectory { get; }
        public string ConfigDirectory { get; }
        public int Port { get; }

        public IDataService DataSvc => MefService.GetExportedValue<IDataService>();

        /// <summary>
        /// A profile for a database of this server, with the name and password of the user the tests create.
        /// </summary>
        public DatabaseProfileDto Profile(string databaseFolder, string password = AdminPassword) => new DatabaseProfileDto
        {
            ProfileName = databaseFolder,
            DatabaseFolder = databaseFolder,
            ServerAddress = "127.0.0.1",
            ServerPort = Port.ToString(),
            AppUserName = AdminUser,
            AppPassword = SecureStringService.ConvertToSecureString(password)
        };

        /// <summary>
        /// Creates the database through the Toolkit's own job.
        /// </summary>
        public IResult CreateDatabase(string databaseFolder)
        {
            DataSvc.SetUseServerCredentials();
            return DataSvc.Command(new CreateDatabaseCommand(databaseFolder, databaseFolder, AdminUser,
                SecureStringService.ConvertToSecureString(AdminPassword), null));
        }

        /// <summary>
        /// Creates the shared test database once and logs the admin user in to it.
        /// </summary>
        public void LoginToTestDatabase()
        {
            if (!_isDatabaseCreated)
            {
                IResult created = CreateDatabase(DatabaseFolder);
                Assert.True(created.IsOk, created.Message);
                _isDatabaseCreated = true;
            }

            IResult result = DataSvc.Command(new LoginCommand(Profile(DatabaseFolder), null));
            Assert.True(result.IsOk, result.Message);
        }

        /// <summary>
        /// Runs a tool to its end; a non-zero exit fails the fixture with the tool's output.
        /// </summary>
        public static void Run(string file, string arguments)
        {
            var psi = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(psi))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException($"{file} {arguments} failed: {output.Result}{error.Result}");
                }
            }
        }

        public static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Waits for the new server to answer, then gives root the password the config names.
        /// </summary>
        private void SetRootPassword()
        {
            var connectionString = $"Server=127.0.0.1;Port={Port};User ID=root;Password=;SslMode=None";
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var conn = new MySqlConnection(connectionString))
                    {
                        conn.Open();
                        var cmd = new MySqlCommand(
                            $"ALTER USER 'root'@'localhost' IDENTIFIED BY '{ServerPassword}'; " +
                            $"ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY '{ServerPassword}';", conn);
                        cmd.ExecuteNonQuery();
                        return;
                    }
                }
                catch (MySqlException) when (attempt < 60 && !_server.HasExited)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private void WriteConfigFiles()
        {
            File.WriteAllText(Path.Combine(ConfigDirectory, "mt.ini"),
                "[mysql]\nSrvUid=root\nSrvPwd=" + ServerPassword + "\n");

            File.WriteAllText(Path.Combine(ConfigDirectory, "mtsrv.ini"), ServerIni(DataDirectory, "/usr", Port, "mariadbd", RootDirectory));

            using (var writer = File.CreateText(Path.Combine(ConfigDirectory, "mtdb.config")))
            {
                new XmlSerializer(typeof(MtdbConfigDto)).Serialize(writer, new MtdbConfigDto { Created = DateTime.Today.ToShortDateString() });
            }
        }

        /// <summary>
        /// The server options file as the Server Utility reads and MariaDB starts from it.
        /// </summary>
        public static string ServerIni(string dataDirectory, string baseDirectory, int port, string engine, string runDirectory, string extra = "")
        {
            return "[mysqld]\n" +
                   $"datadir={dataDirectory}\n" +
                   $"basedir={baseDirectory}\n" +
                   $"port={port}\n" +
                   "bind-address=127.0.0.1\n" +
                   $"socket={Path.Combine(runDirectory, "server.sock")}\n" +
                   $"pid-file={Path.Combine(runDirectory, "server.pid")}\n" +
                   "lc-messages-dir=/usr/share/mysql\n" +
                   "user=root\n" +
                   extra +
                   "[mtpgm]\n" +
                   $"engine={engine}\n";
        }

        public void Dispose()
        {
            try
            {
                Run("mariadb-admin", $"-u root -p{ServerPassword} -h 127.0.0.1 -P {Port} shutdown");
                _server.WaitForExit(30000);
            }
            catch (Exception)
            {
                if (!_server.HasExited) _server.Kill();
            }

            try { Directory.Delete(RootDirectory, true); } catch (Exception) { }
        }

        /// <summary>
        /// The catalogs of the Database Toolkit's bootstrapper, without the Toolkit's own assembly.
        /// </summary>
        private sealed class TestMefBootstrapper : MefBootstrapper
        {
            protected override void ConfigureAggregateCatalog()
            {
                base.ConfigureAggregateCatalog();
                AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Shared")));
                AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccess")));
                AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.DataAccessCustom")));
                AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Schema")));
                AggregateCatalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load("prironor.Version")));
            }
        }
    }

    [CollectionDefinition("MariaDb")]
    public class MariaDbCollection : ICollectionFixture<MariaDbFixture>
    {
    }
}
