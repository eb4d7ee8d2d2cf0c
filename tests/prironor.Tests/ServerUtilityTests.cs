using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.ServerUtility;
using prironor.ServerUtility.UserControls;
using prironor.ServerUtility.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.Shared.ViewModels;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// One private MariaDB data folder with its own mtsrv.ini and mt.ini in a temp config directory,
    /// and the Server Utility's parts composed as its program composes them.
    /// </summary>
    public sealed class ServerUtilityFixture : IDisposable
    {
        public const string RootPassword = "su-test-pw";
        public const string Engine = "su-mariadbd";

        public string Root { get; }
        public string ConfigDir { get; }
        public string DataDir { get; }
        public string TempDir { get; }
        public string Port { get; }
        public string BaseDir { get; }

        /// <summary>Messages the program would show in a box, caught here instead.</summary>
        public List<string> Shown { get; } = new List<string>();

        public ServerUtilityFixture()
        {
            Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "su-test-" + Guid.NewGuid().ToString("N"))).FullName;
            ConfigDir = Directory.CreateDirectory(Path.Combine(Root, "config")).FullName;
            DataDir = Path.Combine(Root, "data");
            TempDir = Directory.CreateDirectory(Path.Combine(Root, "tmp")).FullName;
            Port = MariaDbFixture.GetFreePort().ToString();

            MariaDbFixture.Run("mariadb-install-db", $"--no-defaults --datadir={DataDir} --auth-root-authentication-method=normal");

            // The server sets the root password itself at each start, so the utility's shutdown
            // (mariadb-admin with the mt.ini credentials) and its status query can log in.
            File.WriteAllText(Path.Combine(Root, "init.sql"), $"ALTER USER 'root'@'localhost' IDENTIFIED BY '{RootPassword}';\n");
            // The engine is a copy under a name no other server has, so the utility, which finds
            // the server by process name, sees only this one.
            BaseDir = Path.Combine(Root, "base");
            Directory.CreateDirectory(Path.Combine(BaseDir, "sbin"));
            Directory.CreateDirectory(Path.Combine(BaseDir, "bin"));
            File.Copy("/usr/sbin/mariadbd", Path.Combine(BaseDir, "sbin", Engine));
            MariaDbFixture.Run("chmod", $"+x {Path.Combine(BaseDir, "sbin", Engine)}");
            MariaDbFixture.Run("ln", $"-s /usr/bin/mariadb-admin {Path.Combine(BaseDir, "bin", "mariadb-admin")}");
            File.WriteAllText(Path.Combine(ConfigDir, "mtsrv.ini"), MariaDbFixture.ServerIni(DataDir, BaseDir, int.Parse(Port), Engine, Root,
                $"tmpdir={TempDir}\n" +
                $"log-error={Path.Combine(Root, "server.err")}\n" +
                $"init-file={Path.Combine(Root, "init.sql")}\n"));
            File.WriteAllText(Path.Combine(ConfigDir, "mt.ini"), $"[mysql]\nSrvUid=root\nSrvPwd={RootPassword}\n");
            Environment.SetEnvironmentVariable("PRIRONOR_CONFIG_DIR", ConfigDir);
            // The program reads its config folder once per process; a folder another fixture of
            // this test run made it read before is dropped, so this one is read from the variable.
            ForgetConfigDirectory();

            UseProgramAppSettings();

            var bootstrapper = new MefAppBootstrapper();
            bootstrapper.Run();
            MefService.Container = bootstrapper.Container;
            MefService.GetExportedValue<ApplicationService>().SetProjectName(ProjectTypeEnum.Tool);

            // The program shows these in message boxes and dialogs; here they are kept for the
            // tests to read, so that no modal window waits for a click.
            var viewSvc = MefService.GetExportedValue<IViewService>();
            Messenger.Default.Unregister<ShowDatabaseErrorMessage>(viewSvc);
            Messenger.Default.Register<ShowDatabaseErrorMessage>(this, m => Shown.Add(m.DbErrorDto.ErrorMessage));
            Messenger.Default.Register<NotificationMessageBase>(this, true, m => Shown.Add(m.Message));
        }

        /// <summary>
        /// Initializes the utility's settings panel as its window does, and returns the panel with
        /// the view model it made.
        /// </summary>
        public (ServerUtilityUserControl Panel, ServerUtilityViewModel Vm) OpenPanel()
        {
            var panel = new ServerUtilityUserControl { BindingContext = new BindingContext() };
            var result = panel.Initialize();
            Assert.True(result.IsOk, result.Message);
            var vm = (ServerUtilityViewModel)typeof(ServerUtilityUserControl)
                .GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
            return (panel, vm);
        }

        public bool IsServerProcessRunning() => Process.GetProcessesByName(Engine).Any();

        public void Dispose()
        {
            Messenger.Default.Unregister(this);
            ForgetConfigDirectory();
            // A server left running by a failed test is stopped through its pid file.
            var pidFile = Path.Combine(Root, "server.pid");
            if (File.Exists(pidFile) && int.TryParse(File.ReadAllText(pidFile).Trim(), out var pid))
            {
                try
                {
                    using (var p = Process.GetProcessById(pid)) { p.Kill(); p.WaitForExit(20000); }
                }
                catch (ArgumentException) { }
            }
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>
        /// The test host's own .config has no appSettings of the program, so the values of the
        /// program's exe.config are added to the configuration the host has loaded.
        /// </summary>
        private static void UseProgramAppSettings()
        {
            var exeConfig = Path.Combine(ProgramRunner.BinDir, "prironor.ServerUtility.exe.config");
            var loaded = ConfigurationManager.AppSettings;
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var configuration = (System.Configuration.Configuration)configSystem.GetType()
                .GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem);
            foreach (var add in XDocument.Load(exeConfig).Descendants("appSettings").Elements("add"))
            {
                var key = (string)add.Attribute("key");
                if (loaded[key] == null) configuration.AppSettings.Settings.Add(key, (string)add.Attribute("value"));
            }
        }

        private static void ForgetConfigDirectory()
        {
            typeof(ApplicationService).GetField("_configDirectory", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    /// <summary>
    /// The Server Utility's jobs, run through its view model and services as its window joins them,
    /// against the fixture's private MariaDB started and stopped by the utility itself.
    /// </summary>
    public class ServerUtilityTests : IClassFixture<ServerUtilityFixture>
    {
        private readonly ServerUtilityFixture _fx;

        public ServerUtilityTests(ServerUtilityFixture fx)
        {
            _fx = fx;
        }

        [Fact]
        public void Status_OfAStoppedServer_ReadsNotRunning()
        {
            var (_, vm) = _fx.OpenPanel();
            vm.StopServer();

            vm.RefreshStatus();

            Assert.False(vm.ServerStatus.IsServerRunning);
            Assert.Contains("The database server is not running.", vm.StatusDisplayLog);
        }

        [Fact]
        public void Status_OfARunningServer_ShowsVersionAndUptime()
        {
            var (_, vm) = _fx.OpenPanel();
            vm.StartServer();
            try
            {
                vm.RefreshStatus();

                Assert.True(vm.ServerStatus.IsServerRunning, vm.StatusDisplayLog);
                Assert.Contains("The database server is running.", vm.StatusDisplayLog);
                Assert.Contains("MariaDB", vm.ServerStatus.VersionText);
                Assert.Contains(vm.ServerStatus.VersionText, vm.StatusDisplayLog);
                Assert.Contains("seconds", vm.ServerStatus.UptimeText);
            }
            finally
            {
                vm.StopServer();
            }
        }

        [Fact]
        public void StartServer_ThenStopServer_RunsAndEndsTheEngine()
        {
            var (_, vm) = _fx.OpenPanel();

            vm.StartServer();

            Assert.True(_fx.IsServerProcessRunning(), vm.StatusDisplayLog);
            Assert.Contains("Server started successfully", vm.StatusDisplayLog);
            vm.RefreshStatus();
            Assert.True(vm.ServerStatus.IsServerRunning, vm.StatusDisplayLog);

            vm.StopServer();

            Assert.Contains("Server stopped successfully", vm.StatusDisplayLog);
            Assert.False(_fx.IsServerProcessRunning());
            vm.RefreshStatus();
            Assert.False(vm.ServerStatus.IsServerRunning);
        }

        [Fact]
        public void Settings_AreValidatedSavedToMtsrvIni_AndReadBack()
        {
            var (panel, vm) = _fx.OpenPanel();
            var newTemp = Directory.CreateDirectory(Path.Combine(_fx.Root, "tmp2")).FullName;
            var iniBefore = File.ReadAllText(Path.Combine(_fx.ConfigDir, "mtsrv.ini"));
            try
            {
                // The panel's rules check the real folders and the engine under basedir (in sbin).
                typeof(MtUserControlBase).GetMethod("SetActive", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { true });
                Assert.Equal(_fx.BaseDir, vm.ServerDto.BaseServerDirectory);
                Assert.Equal(ServerUtilityFixture.Engine, vm.ServerDto.ServerEngine);

                vm.ServerDto.TempFilesDirectory = newTemp;
                vm.ServerDto.ServerPort = "3999";
                Assert.True(vm.IsSaveSettingsAllowed);

                vm.SaveSettings();

                Assert.False(vm.ServerDto.IsDirty);
                var ini = File.ReadAllText(Path.Combine(_fx.ConfigDir, "mtsrv.ini"));
                Assert.Contains("tmpdir=" + newTemp, ini);
                Assert.Contains("port=3999", ini);
                var (_, reread) = _fx.OpenPanel();
                Assert.Equal(newTemp, reread.ServerDto.TempFilesDirectory);
                Assert.Equal("3999", reread.ServerDto.ServerPort);
                Assert.Equal(_fx.DataDir, reread.ServerDto.DataDatabaseDirectory);

                // A folder that does not exist is refused.
                vm.ServerDto.DataDatabaseDirectory = Path.Combine(_fx.Root, "missing");
                Assert.False(vm.IsSaveSettingsAllowed);
            }
            finally
            {
                File.WriteAllText(Path.Combine(_fx.ConfigDir, "mtsrv.ini"), iniBefore);
            }
        }

        [Fact]
        public void AddService_WithNoServiceControl_ReportsTheFailure()
        {
            var (_, vm) = _fx.OpenPanel();
            _fx.Shown.Clear();
            vm.ServerDto.WindowsServiceName = "prironor-test";
            Assert.True(vm.IsAddServiceAllowed);
            Assert.False(vm.IsRemoveServiceAllowed);

            vm.AddService();

            Assert.Contains("Installing windows service...", vm.StatusDisplayLog);
            Assert.False(vm.ServerDto.IsServiceExists);
            Assert.True(_fx.Shown.Any() || vm.StatusDisplayLog.Contains("Unable to install service."), vm.StatusDisplayLog);
            // Nothing was saved for a service that does not exist.
            Assert.DoesNotContain("servicename=prironor-test", File.ReadAllText(Path.Combine(_fx.ConfigDir, "mtsrv.ini")));
            // The engine the install command started is not awaited by the program; it ends by
            // itself, and the next test must not find it running.
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !_fx.IsServerProcessRunning(), 20000));
        }

        [Fact]
        public void SystemInfo_ForTheStandAloneUtility_DescribesAndZipsTheLogs()
        {
            var panel = new SystemInfoUserControl { BindingContext = new BindingContext() };
            var buttonBar = new SaveCloseUserControl();
            var result = panel.Initialize(buttonBar, new ViewDataSystemInfoDto(InfoRequestSource.StandAlone, null));
            Assert.True(result.IsOk, result.Message);
            var vm = (SystemInfoViewModel)typeof(SystemInfoUserControl)
                .GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

            Assert.Contains("system information", vm.Description);
            Assert.True(vm.IsSaveAllowed);

            // A log is written where the programs write their logs, then saved to a zip with them.
            Directory.CreateDirectory(ApplicationService.DefaultLogDirectory);
            var logName = "ServerUtilityTests-" + Guid.NewGuid().ToString("N") + ".log";
            var logFile = Path.Combine(ApplicationService.DefaultLogDirectory, logName);
            File.WriteAllText(logFile, "server utility test log line\n");
            var zipFolder = Directory.CreateDirectory(Path.Combine(_fx.Root, "sysinfo")).FullName;
            try
            {
                using (var emailSvc = new SupportEmailService(MefService.GetExportedValue<IDataService>()))
                {
                    var zip = emailSvc.GetSystemInfoZipFile(zipFolder);
                    Assert.True(zip.IsOk, zip.Message);
                    var zipPath = (string)zip.OkReturnValue;
                    Assert.True(File.Exists(zipPath));
                    using (var archive = ZipFile.OpenRead(zipPath))
                    {
                        Assert.Contains(archive.Entries, e => e.Name == "SystemInfo.txt");
                        Assert.Contains(archive.Entries, e => e.Name == logName);
                        Assert.Contains(archive.Entries, e => e.Name == "mtsrv.ini");
                    }
                }
            }
            finally
            {
                File.Delete(logFile);
            }
        }
    }
}
