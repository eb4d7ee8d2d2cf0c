namespace prironor.DataAccess.Services;

using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using prironor.DataAccess.DataCommands;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Server;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

/// <summary>
/// MEF export of the local server manager. Holds cached ini settings and an upgrade-in-progress
/// flag, so one instance is not meant to run two start/stop sequences at once.
/// </summary>
[Export(typeof(IServerService))]
public class ServerService : MtServiceBase, IServerService
{

    // Importing constructor.
    [ImportingConstructor]
    public ServerService(IIniService iniSvc, ICommandLineService commandLineSvc, IExceptionService exceptionSvc, IDataService dataSvc)
    {
        _iniSvc = iniSvc;
        _exceptionSvc = exceptionSvc;
        _commandLineSvc = commandLineSvc;
        _dataSvc = dataSvc;
    }


    #region Properties - Private Instance

    /// <summary>
    /// 900 seconds = 15 minutes; applies to the mysqladmin shutdown and to both upgrade steps,
    /// which can run long on large data directories.
    /// </summary>
    private const int HiddenProcessTimeoutSeconds = 900; // seconds = 15 minutes for use with RunHiddenProcessAndWait

    private readonly IDataService _dataSvc;
    private readonly IExceptionService _exceptionSvc;

    private const string PreUpgradeScript = "server_upgrade.sql";

    /// <summary>
    /// Guards against recursion: RunMySqlUpgrade calls StartLocalServer, which would otherwise see
    /// the script still present and start another upgrade.
    /// </summary>
    private bool _isMySqlUpgradeInProgress;

    private readonly IIniService _iniSvc;
    private readonly ICommandLineService _commandLineSvc;

    // Store the full path of the sql script that will be executed on startup during a MySql upgrade.
    private string UpgradeScriptPath => Path.Combine(ApplicationService.ConfigDirectory, PreUpgradeScript);

    // Cache most recent ini settings.
    private ServerSettingsDto IniSettings { get; set; }

    /// <summary>
    /// The folder of the server engine: the bin folder under basedir, or sbin where the engine is
    /// installed there (as Debian installs mariadbd under /usr/sbin).
    /// </summary>
    private string EngineDirectory
    {
        get
        {
            string baseDir = IniSettings.BaseServerDirectory ?? string.Empty;
            string sbinDir = Path.Combine(baseDir, "sbin");
            return File.Exists(Path.Combine(sbinDir, IniSettings.ServerEngine ?? string.Empty)) ? sbinDir : Path.Combine(baseDir, "bin");
        }
    }

    // Send log messages via this callback method back to the view.
    private Action<string> LogCallback { get; set; }

    #endregion

    // read settings from file
    public void FlushIniSettings() => GetIniSettings();

    // get the service status, eg. local server is installed as a service/daemon.
    public IResult GetServiceStatus()
    {
        FlushIniSettings();

        Log.Info("Retrieving server info.");

        ServerInfoCommand cmd = new ServerInfoCommand();
        // Blocks on the async command with .Result; callers wait synchronously until the server
        // answers or the command fails.
        IResult serverInfoResult = _dataSvc.CommandAsync(cmd).Result;

        return serverInfoResult;
    }

    public void SetLogCallbackAction(Action<string> callback)
    {
        LogCallback = callback;
    }

    public ServerSettingsDto GetIniSettings()
    {
        // Replaces the cache with a fresh object on every call, so values saved through another
        // instance or edited by hand are picked up.
        IniSettings = new ServerSettingsDto();

        string iniFullPath = ApplicationService.ServerIniFile;

        _iniSvc.SetIniFile(iniFullPath);

        IniSettings.DataDatabaseDirectory = _iniSvc.ReadValue("mysqld", "datadir");
        IniSettings.BaseServerDirectory = _iniSvc.ReadValue("mysqld", "basedir");
        IniSettings.TempFilesDirectory = _iniSvc.ReadValue("mysqld", "tmpdir");

        // Fixed value, not read from the ini file.
        IniSettings.ServerFolder = "mysql";
        IniSettings.ServerBindAddress = _iniSvc.ReadValue("mysqld", "bind-address");
        IniSettings.ServerPort = _iniSvc.ReadValue("mysqld", "port");

        IniSettings.WindowsServiceName = _iniSvc.ReadValue("mtpgm", "servicename");

        string serverEngine = _iniSvc.ReadValue("mtpgm", "engine");

        // If new ini entry is empty look for old ini "SrvPrc" entry.
        // This will also add the new entry to server.ini.
        if (string.IsNullOrEmpty(serverEngine))
        {
            // Only reached when the engine entry is missing or empty; this call also writes the
            // engine entry into the server ini.
            serverEngine = GetOldIniSrvPrcEntry();
        }

        IniSettings.ServerEngine = serverEngine;

        return IniSettings;
    }

    // save the settings to a local file where they are read at application startup.
    public bool SaveIniSettings(ServerSettingsDto dto)
    {
        _iniSvc.SetIniFile(ApplicationService.ServerIniFile);

        // Trailing spaces are trimmed and backslashes turned into forward slashes for the
        // directory keys only; a null directory in the dto throws here before later keys are
        // written.
        _iniSvc.WriteValue("mysqld", "datadir", dto.DataDatabaseDirectory.TrimEnd(' ').ToForwardslash());

        _iniSvc.WriteValue("mysqld", "basedir", dto.BaseServerDirectory.TrimEnd(' ').ToForwardslash());

        _iniSvc.WriteValue("mysqld", "tmpdir", dto.TempFilesDirectory.TrimEnd(' ').ToForwardslash());

        _iniSvc.WriteValue("mysqld", "bind-address", dto.ServerBindAddress);

        _iniSvc.WriteValue("mysqld", "port", dto.ServerPort);

        _iniSvc.WriteValue("mtpgm", "servicename", dto.WindowsServiceName);

        _iniSvc.WriteValue("mtpgm", "engine", dto.ServerEngine);

        // cache settings
        IniSettings = dto;

        return true;
    }

    public bool StartServer()
    {
        // read settings from file
        FlushIniSettings();

        if (GetServerTypeEnum() == ServerTypeEnum.WindowsService)
        {
            return StartWindowsService(IniSettings.WindowsServiceName);
        }
        else
        {
            return StartLocalServer();
        }
    }

    public bool StopServer()
    {
        // Unlike StartServer this does not reread the ini file; it uses the cached settings,
        // loading them only if nothing is cached yet.
        if (GetServerTypeEnum() == ServerTypeEnum.WindowsService)
        {
            return StopWindowsService(IniSettings.WindowsServiceName);
        }
        else
        {
            return StopLocalServer();
        }
    }

    // start local server
    private bool StartLocalServer()
    {
        // Check whether the server specified in Config.ini is available.
        if (!VerifyLocalServer(out string processName))
        {
            return false;
        }

        // If the server we are about to start needs server upgrades then do that as well.  Someone can always shut down the server and replace the files with files associated with the preferred server version.
        bool isMySqlUpgradeNeeded = IsMySqlUpgradeNeeded();
        // Skipped while an upgrade is running, because the upgrade itself stops and restarts the
        // server through this method.
        if (!_isMySqlUpgradeInProgress && isMySqlUpgradeNeeded)
        {
            IResult upgradeResult = RunMySqlUpgrade();

            if (upgradeResult.IsError)
            {
                Log.Warn(upgradeResult.Message);
                LogAndSendCallbackMessage("Required server upgrade failed.");

                return false;
            }
        }

        // If the server is already running then notify user.
        // This should only happen if the user clicks on the start button.
        if (GetIsProcessRunning(processName))
        {
            return true;
        }

        LogAndSendCallbackMessage($"Starting local server on {IniSettings.ServerBindAddress}, port {IniSettings.ServerPort}...");

        // Make sure that basedir exists.
        if (!Directory.Exists(IniSettings.BaseServerDirectory))
        {
            LogAndSendCallbackMessage("The Root Server Directory is not defined or not valid.");
            return false;
        }

        // Check the InitFile
        if (!File.Exists(ApplicationService.ServerIniFile))
        {
            LogAndSendCallbackMessage("The server default options file is not defined or not valid.");
            return false;
        }


        string processPath = EngineDirectory;
        // The leading space matters because the arguments are appended directly after the
        // executable name in the debug log and the shell call.
        string processCommand = " --defaults-file=\"" + ApplicationService.ServerIniFile + "\"";

        Log.Debug("Starting Server Process: " + processPath + processName + " " + processCommand);

        ServerStatusDto serverStatusDto = new ServerStatusDto();
        bool didStartSuccess = ProcessHelper.RunHiddenShellProcess(processName, processPath, processCommand);
        // Only waits for the process to appear (up to 10 seconds); the connection check below
        // decides whether the start succeeded.
        bool isServerRunning = didStartSuccess && WaitForProcessStatus(ProcessStatusEnum.Running, processName, timeoutSeconds: 10);
        if (didStartSuccess && isServerRunning)
        {
            // Verify that the server is online and in a good state by connecting and getting info.
            IResult statusResult = WaitForServerOnline(timeoutSeconds: 10);
            if (statusResult.IsError)
            {
                _exceptionSvc.HandleErrorResult(statusResult);
                LogAndSendCallbackMessage(statusResult.Message);
                return false;
            }

            // Grab server info to verify if server is alive and running.
            serverStatusDto = statusResult.OkReturnValue as ServerStatusDto ?? new ServerStatusDto();
        }

        bool ret;
        if (serverStatusDto.IsServerRunning)
        {
            ret = true;
            LogAndSendCallbackMessage($"Server started successfully at {DateTime.Now.ToShortDateTimeString()}.");
        }
        else
        {
            ret = false;
            LogAndSendCallbackMessage("Unable to start local server.");
        }

        return ret;
    }

    // stop local server
    private bool StopLocalServer()
    {
        // Check whether the server specified in Config.ini is available.
        if (!VerifyLocalServer(out string processName))
        {
            return false;
        }

        // If the server is already stopped then notify user.
        // This should only happen if the user clicks on the stop button.
        // Checking localserver directly rather than just database server status after some reports that after "mysqladmin shutdown" the service was stopped but not reporting correctly that this server was not running.
        Log.Info("Check whether local server process is running.");
        if (!GetIsProcessRunning(processName))
        {
            return true;
        }

        LogAndSendCallbackMessage("Stopping local server...");

        // Do the actual shutdown...
        if (!GetMysqlAdminToolPath(out string mysqladmin))
        {
            return false;
        }

        // Get the server login credentials.
        string userId = GetLocalServerUserId();
        string password = GetLocalServerPassword();

        // Fill in the optional host flag value only if the bind address is not the same as localhost
        string hostFlag = string.Empty;
        // A null bind address throws here. Any value other than localhost, ignoring case, adds an
        // explicit --host option.
        if (!IniSettings.ServerBindAddress.Equals("localhost", StringComparison.CurrentCultureIgnoreCase))
        {
            hostFlag = " --host " + IniSettings.ServerBindAddress + " ";
        }

        // The password follows -p with no space, as the mysql client tools require; a space would
        // make the tool prompt for it instead.
        string cmdOptions = " -u " + userId + " -p" + password + " -P " + IniSettings.ServerPort + " " + hostFlag + " shutdown";


        // Separate the dir from the filename to properly shell out the command
        string mysqladminFilename = Path.GetFileName(mysqladmin);
        string mysqladminDir = Path.GetDirectoryName(mysqladmin);

        // The result is ignored; success is judged only by whether the process disappears within
        // 10 seconds.
        ProcessHelper.RunHiddenProcessAndWait(mysqladminFilename, mysqladminDir, cmdOptions, HiddenProcessTimeoutSeconds);

        Log.Info("Verifying shutdown...");
        bool ret;
        if (WaitForProcessStatus(ProcessStatusEnum.Stopped, processName, timeoutSeconds: 10))
        {
            ret = true;
            LogAndSendCallbackMessage($"Server stopped successfully at {DateTime.Now.ToShortDateTimeString()}.");
        }
        else
        {
            ret = false;
            LogAndSendCallbackMessage("Unable to verify that the server stopped. Please wait a moment and then refresh the status.");
        }

        return ret;
    }

    private bool VerifyLocalServer(out string processName)
    {
        // Check whether the server engine in the Ini settings is available.
        processName = GetServerEngine();
        if (string.IsNullOrEmpty(processName))
        {
            // processName is null or empty here, so the message shows no engine name.
            LogAndSendCallbackMessage($"The configured server engine {processName} does not exist.");
            return false;
        }

        // Make sure that basedir exists...
        if (!Directory.Exists(IniSettings.BaseServerDirectory))
        {
            LogAndSendCallbackMessage("The Root Server Directory is not defined or not valid.");
            return false;
        }

        return true;
    }

    private bool GetMysqlAdminToolPath(out string path)
    {
        path = Path.Combine(IniSettings.BaseServerDirectory, "bin", "mariadb-admin");
        if (!File.Exists(path))
        {
            LogAndSendCallbackMessage("The mariadb-admin file could not be found. This should be part of the server installation.");
            return false;
        }

        return true;
    }

    private bool IsMySqlUpgradeNeeded()
    {
        if (_isMySqlUpgradeInProgress)
        {
            return false;
        }

        string upgradeScript = UpgradeScriptPath;
        if (File.Exists(upgradeScript))
        {
            LogAndSendCallbackMessage("Server upgrade needed.");
            return true;
        }

        return false;
    }

    private IResult RunMySqlUpgrade()
    {
        _isMySqlUpgradeInProgress = true;
        LogAndSendCallbackMessage("Upgrading server...");

        // Store the path of the script file.
        string upgradeScript = UpgradeScriptPath;

        // Stop the server to update files.
        bool didStop = StopLocalServer();
        if (!didStop)
        {
            return FailUpgradeResult("Unable to stop server to perform required MySql server upgrade.");
        }

        // Delete innodb files if they exist.
        DirectoryInfo ibdata = new DirectoryInfo(Path.Combine(IniSettings.DataDatabaseDirectory, "mysql"));
        // Throws if the data directory has no mysql subfolder; the exception is not caught here
        // and the in-progress flag stays set.
        FileInfo[] files = ibdata.GetFiles("innodb*");
        foreach (FileInfo file in files)
        {
            file.Delete();
        }

        // Delete slave log files. No mention in docs so this may or may not be needed.
        files = ibdata.GetFiles("slave*");
        foreach (FileInfo file in files)
        {
            file.Delete();
        }

        // Delete general_log files. No mention in docs so this may or may not be needed.
        files = ibdata.GetFiles("general_log*");
        foreach (FileInfo file in files)
        {
            file.Delete();
        }

        // Restart the server
        bool didStart = StartLocalServer();
        if (!didStart)
        {
            return FailUpgradeResult("Unable to start server perform required server upgrade.");
        }

        // Retrieve the server login credentials.
        string userId = GetLocalServerUserId();
        string password = GetLocalServerPassword();

        string mysqlBin = Path.Combine(IniSettings.BaseServerDirectory, "bin");
        string cmdOptions;

        // Step 1: Run the pre-upgrade script to update the internal engine table definitions to meet those in the current installation. 
        LogAndSendCallbackMessage("Loading engine tables...");
        // The redirection from the script file only takes effect if the helper runs the command
        // through a shell.
        cmdOptions = "  -u " + userId + " -p" + password + " -P " + IniSettings.ServerPort + " " + $" mysql < \"{upgradeScript}\"";

        bool didStepSucceed = ProcessHelper.RunHiddenProcessAndWait("mariadb", mysqlBin, cmdOptions, HiddenProcessTimeoutSeconds);
        if (!didStepSucceed)
        {
            return FailUpgradeResult("Server upgrade failed");
        }

        // Step 2: Run the mysql tool to upgrade the server tables.  
        // NOTE: mysql_upgrade calls mysqlcheck.
        LogAndSendCallbackMessage("Upgrading server tables...");
        cmdOptions = "  -u " + userId + " -p" + password + " -P " + IniSettings.ServerPort + " " + " --upgrade-system-tables";

        didStepSucceed = ProcessHelper.RunHiddenProcessAndWait("mariadb-upgrade", mysqlBin, cmdOptions, HiddenProcessTimeoutSeconds);
        if (!didStepSucceed)
        {
            return FailUpgradeResult("Server upgrade failed");
        }

        LogAndSendCallbackMessage("Upgrade successful. Restarting server...");

        // Restart the server
        bool didServerRestartStop = StopLocalServer();
        // Start is only tried if the stop succeeded.
        bool didServerRestartStart = didServerRestartStop && StartLocalServer();

        // If both steps succeeded then delete the upgrade file.
        if (didServerRestartStop && didServerRestartStart)
        {
            try
            {
                File.Delete(upgradeScript);
            }
            catch (Exception ex)
            {
                Log.Error("Unable to delete upgrade script file: " + upgradeScript + "\n" + ex.Message);
            }
        }

        // Reached even when the final restart failed; that case still returns Ok.
        _isMySqlUpgradeInProgress = false;

        LogAndSendCallbackMessage("Upgrade completed.");

        return new Ok();
    }

    /// <summary>
    /// Clears the in-progress flag so a later start can retry the upgrade.
    /// </summary>
    private IResult FailUpgradeResult(string errorMsg)
    {
        _isMySqlUpgradeInProgress = false;

        return new AppError(errorMsg);
    }

    public bool GetServiceExists(string serviceName)
    {
        ServiceController[] services = ServiceController.GetServices();
        // The comparison is exact and case-sensitive, although Windows service names are not.
        return services.Any(serviceController => serviceController.ServiceName.Equals(serviceName));
    }

    // Check if the service is already running
    public bool GetIsServiceRunning(string serviceName)
    {
        if (string.IsNullOrEmpty(serviceName))
        {
            return false;
        }

        // Throws InvalidOperationException if no service by this name is installed.
        ServiceController s = new ServiceController(serviceName);
        return s.Status == ServiceControllerStatus.Running;
    }

    // start local server windows service
    private bool StartWindowsService(string serviceName)
    {
        if (string.IsNullOrEmpty(serviceName))
        {
            LogAndSendCallbackMessage("No windows service has been specified.");
            return false;
        }

        if (!GetServiceExists(serviceName))
        {
            LogAndSendCallbackMessage($"No windows service by the name \"{serviceName}\" seems to be installed.");
            return false;
        }

        bool ret = false;
        ServiceController s = new ServiceController(serviceName);
        // Paused is handled with Start rather than Continue.
        if (s.Status == ServiceControllerStatus.Stopped || s.Status == ServiceControllerStatus.Paused)
        {
            LogAndSendCallbackMessage($"Attempting to start windows service \"{serviceName}\"...");
            try
            {
                s.Start();
                // Waits up to the hidden process timeout; a service that hangs while starting
                // raises a timeout exception, which is caught below.
                s.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(HiddenProcessTimeoutSeconds));
                LogAndSendCallbackMessage("Service started successfully.");
                ret = true;
            }
            catch (Exception ex)
            {
                LogAndSendCallbackMessage($"Unable to start service \"{serviceName}.\"");
                LogAndSendCallbackMessage(ex.Message);
            }
        }
        else if (s.Status == ServiceControllerStatus.Running)
        {
            LogAndSendCallbackMessage($"Service \"{serviceName}\" is already running.");
            ret = true;
        }
        else
        {
            LogAndSendCallbackMessage($"Unable to start service. Service \"{serviceName}\" current status is {s.Status.ToString()}.");
        }

        return ret;
    }

    // stop local server windows service
    private bool StopWindowsService(string serviceName)
    {
        if (!GetServiceExists(serviceName))
        {
            LogAndSendCallbackMessage($"No windows service by the name \"{serviceName}\" seems to be installed.");
            return false;
        }

        ServiceController s = new ServiceController(serviceName);
        bool ret = false;
        if (s.Status == ServiceControllerStatus.Running)
        {
            LogAndSendCallbackMessage($"Attempting to stop \"{serviceName}\" service ...");
            try
            {
                s.Stop();
                // Waits up to the hidden process timeout. Only InvalidOperationException and a
                // timeout are caught; other exceptions reach the caller.
                s.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(HiddenProcessTimeoutSeconds));
                LogAndSendCallbackMessage("Service stopped successfully.");
                ret = true;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is System.ServiceProcess.TimeoutException)
            {
                LogAndSendCallbackMessage($"Unable to stop service \"{serviceName}.\"");
                LogAndSendCallbackMessage(ex.Message);
            }
        }
        else if (s.Status == ServiceControllerStatus.Stopped)
        {
            LogAndSendCallbackMessage($"Service \"{serviceName}\" is already stopped.");
            ret = true;
        }
        else
        {
            LogAndSendCallbackMessage($"Unable to stop service. Service \"{serviceName}\" current status is {s.Status.ToString()}.");
        }

        return ret;
    }


    // install local server as a windows service using the info in the passed in DTO
    public bool InstallService(ServerSettingsDto settingsDto)
    {
        // Make sure the server binary exists.
        string serverEngine = GetServerEngine();
        if (string.IsNullOrEmpty(serverEngine))
        {
            LogAndSendCallbackMessage($"The configured engine {serverEngine} does does not exist.");
            return false;
        }

        // Stop the local server if it's running.
        // This is needed to not interfere with the service being setup.
        if (GetIsProcessRunning(serverEngine, quiet: true))
        {
            StopLocalServer();
            bool isStopped = WaitForProcessStatus(ProcessStatusEnum.Stopped, serverEngine, timeoutSeconds: 10);
            if (!isStopped)
            {
                LogAndSendCallbackMessage("The local server appears to be running and could not be stopped automatically. The local server must be stopped before a Windows service can be installed.");
                return false;
            }
        }

        LogAndSendCallbackMessage("Installing windows service...");

        string serviceName = settingsDto.WindowsServiceName;

        // The engine and its folder come from the cached ini settings, as RemoveService finds them.
        string processName = Path.Combine(EngineDirectory, serverEngine);
        string processCommand = $" --install \"{serviceName}\"" + " --defaults-file=\"" + ApplicationService.ServerIniFile + "\"";

        // Administrator privileges are required to install a service!!!
        CommandLineStmtDto cmdDto = new CommandLineStmtDto(processName, processCommand);
        // Runs with elevation; false means the elevated command failed or was declined.
        bool ret = _commandLineSvc.RunAdminCommandShell(cmdDto);

        if (ret)
        {
            // Install success is confirmed by polling the service list, not by the command result.
            bool isCreated = WaitForServiceStatus(ServiceStatusEnum.Exists, serviceName, timeoutSeconds: 10);
            if (isCreated)
            {
                LogAndSendCallbackMessage($"Service installed successfully.\nThe service can be started/stopped via the Windows control panel, Services applet, or by running the Server Utility as an administrator.");
            }
            else
            {
                LogAndSendCallbackMessage("Unable to verify service installation. Please go to the Windows control panel, Services app, and verify the service exists.");
                ret = false;
            }
        }
        else
        {
            LogAndSendCallbackMessage("Unable to install service.");
        }

        return ret;
    }

    // uninstall local server as a windows service
    public bool RemoveService(Action<string> callback, string serviceName)
    {
        // remove the service from Windows
        bool isServiceRunning = GetIsServiceRunning(serviceName);
        if (isServiceRunning)
        {
            LogAndSendCallbackMessage("Attempting to stop the running service...");
            StopServer();
            // Polls for a process named after the service, not after the engine executable, so
            // this only succeeds when the two names match.
            bool isStopped = WaitForProcessStatus(ProcessStatusEnum.Stopped, serviceName, timeoutSeconds: 10);
            if (!isStopped)
            {
                LogAndSendCallbackMessage("Unable to stop the service. The service must be stopped before it can be remove.");
                return false;
            }
        }

        LogAndSendCallbackMessage($"Removing windows service {serviceName}...");

        // Make sure the server binary exists.
        string serverEngine = GetServerEngine();
        if (string.IsNullOrEmpty(serverEngine))
        {
            LogAndSendCallbackMessage($"The configured engine {serverEngine} does does not exist.");
            return false;
        }

        // The trailing space is part of the path passed to the shell command.
        string processName = $"{Path.Combine(EngineDirectory, serverEngine)} ";
        string processCommand = $" --remove \"{serviceName}\" ";

        // run the win service command via command shell behind the scene and execute the service removal
        // Administrator privileges are required to remove a service!!!
        CommandLineStmtDto cmdDto = new CommandLineStmtDto(processName, processCommand);
        bool ret = _commandLineSvc.RunAdminCommandShell(cmdDto);

        // send progress message after windows command service removal
        if (ret)
        {
            bool isRemoved = WaitForServiceStatus(ServiceStatusEnum.NotExists, serviceName, timeoutSeconds: 10);
            if (isRemoved)
            {
                LogAndSendCallbackMessage("Service removed successfully.");
            }
            else
            {
                LogAndSendCallbackMessage("Unable to verify service removal. Please go to the Windows control panel, Services app, and verify the service has been removed.");
                ret = false;
            }
        }
        else
        {
            LogAndSendCallbackMessage("Unable to remove service.");
        }

        return ret;
    }

    // determine local server type 
    private ServerTypeEnum GetServerTypeEnum()
    {
        if (IniSettings == null)
        {
            IniSettings = GetIniSettings();
        }

        // Any non-empty service name in the ini means the server is controlled as a Windows
        // service.
        return !string.IsNullOrEmpty(IniSettings.WindowsServiceName)
            ? ServerTypeEnum.WindowsService
            : ServerTypeEnum.Manual;
    }

    private string GetLocalServerUserId()
    {
        // Switches the shared ini service to the app ini file; later reads must set their own file
        // again.
        _iniSvc.SetIniFile(ApplicationService.AppIniFile);

        string userId = _iniSvc.ReadValue("mysql", "SrvUid");
        if (string.IsNullOrEmpty(userId))
        {
            userId = "root";
        }

        return userId;
    }

    private string GetLocalServerPassword()
    {
        _iniSvc.SetIniFile(ApplicationService.AppIniFile);

        string password = _iniSvc.ReadValue("mysql", "SrvPwd");
        if (string.IsNullOrEmpty(password))
        {
            // Fallback used when the app ini has no password entry.
            password = "YOUR_SERVER_PASSWORD";
        }
        return password;
    }

    private bool GetIsProcessRunning(string processName, bool quiet = false)
    {
        Log.Info("Checking whether local server process " + processName + " is running.");

        // Get the file name without the extension for an executable
        if (processName.Contains("."))
        {
            // Strips only the last extension because Process.GetProcessesByName expects a name
            // without ".exe"; e.g. "mtmysqld.exe" becomes "mtmysqld".
            processName = processName.Remove(processName.LastIndexOf(".", StringComparison.CurrentCultureIgnoreCase));
        }

        Process[] processes = Process.GetProcessesByName(processName);
        bool ret = processes.Any();

        if (!quiet)
        {
            string statusMsg = ret
                ? "Local server is running."
                : "Local server is not running.";

            LogAndSendCallbackMessage(statusMsg);
        }

        return ret;
    }

    private bool WaitForProcessStatus(ProcessStatusEnum watchForStatus, string processName, int timeoutSeconds = 10)
    {
        bool ret = false;

        // check every second for seconds, update the log every 2 seconds
        for (int second = 1; second <= timeoutSeconds; second++)
        {
            if (second % 2 == 0)
            {
                LogAndSendCallbackMessage("Verifying...");
            }

            bool isRunning = GetIsProcessRunning(processName, quiet: true);

            // break out of loop when we find our target
            if ((watchForStatus == ProcessStatusEnum.Running && isRunning) ||
                (watchForStatus == ProcessStatusEnum.Stopped && !isRunning))
            {
                ret = true;
                break;
            }

            // check our status every 1 second
            Thread.Sleep(1000);
        }

        return ret;
    }

    /// <summary>
    /// The engine's process shows before the server accepts connections, so the status is asked
    /// again each second until the server answers as running or the time is up.
    /// </summary>
    private IResult WaitForServerOnline(int timeoutSeconds)
    {
        IResult statusResult = GetServiceStatus();
        for (int second = 1; second < timeoutSeconds && statusResult.IsOk && !((statusResult.OkReturnValue as ServerStatusDto)?.IsServerRunning ?? false); second++)
        {
            Thread.Sleep(1000);
            statusResult = GetServiceStatus();
        }

        return statusResult;
    }

    private bool WaitForServiceStatus(ServiceStatusEnum watchForstatus, string serviceName, int timeoutSeconds = 10)
    {
        bool ret = false;

        // check every second for seconds, update the log every 2 seconds
        for (int second = 1; second <= timeoutSeconds; second++)
        {
            if (second % 2 == 0)
            {
                LogAndSendCallbackMessage("Verifying...");
            }

            bool isInstalled = GetServiceExists(serviceName);

            // break out of loop when we find our target
            if ((watchForstatus == ServiceStatusEnum.Exists && isInstalled) ||
                (watchForstatus == ServiceStatusEnum.NotExists && !isInstalled))
            {
                ret = true;
                break;
            }

            // check our status every 1 second
            Thread.Sleep(1000);
        }

        return ret;
    }

    // Verify that the configured server binary file exists and return the filename.
    private string GetServerEngine()
    {
        string serverEngineFile = IniSettings.ServerEngine;
        string serverEngineFullPath = Path.Combine(EngineDirectory, serverEngineFile ?? string.Empty);

        if (File.Exists(serverEngineFullPath))
            return serverEngineFile;
        else
            return null;
    }

    /// <summary>
    /// Look for old ini "SrvPrc" entry.  This will also add the new entry to the server ini file.
    /// </summary>
    private string GetOldIniSrvPrcEntry()
    {
        string iniSrvPrc = null;

        // Use the old entry if it exists.
        if (File.Exists(ApplicationService.AppIniFile))
        {
            _iniSvc.SetIniFile(ApplicationService.AppIniFile);
            iniSrvPrc = _iniSvc.ReadValue("mysql", "SrvPrc");
        }

        // Use the default if not found.
        if (string.IsNullOrEmpty(iniSrvPrc))
        {
            // Default engine executable used when neither ini file names one.
            iniSrvPrc = "mariadbd";
        }

        // Save the new ini file entry for next time.
        // This will overwrite the old entry even if no old entry exists.
        _iniSvc.SetIniFile(ApplicationService.ServerIniFile);
        // The server ini receives the engine entry even when the default was used.
        _iniSvc.WriteValue("mtpgm", "engine", iniSrvPrc);

        return iniSrvPrc;
    }

    private void LogAndSendCallbackMessage(string msg)
    {
        Log.Info(msg);

        // Pass a message back to the view to log.
        LogCallback?.Invoke(msg);
    }

    #region Private Enums
    /// <summary>
    /// Target states polled by WaitForProcessStatus.
    /// </summary>
    private enum ProcessStatusEnum
    {
        Running,
        Stopped
    }
    private enum ServerTypeEnum
    {
        Manual,
        WindowsService
    }
    private enum ServiceStatusEnum
    {
        Exists,
        NotExists
    }
    #endregion
}
