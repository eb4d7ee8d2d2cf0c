using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace prironor.Shared.Base {

    public class ApplicationBase {

        #region Types
        protected enum ProcessDpiAwareness {
            ProcessDpiUnaware = 0,
            ProcessSystemDpiAware = 1,
            ProcessPerMonitorDpiAware = 2,

            // Other names the callers use for the members above.
            ProcessSystemAware = ProcessSystemDpiAware,
            Default = ProcessDpiUnaware,
        }
        #endregion

        #region Import Library Methods
        //high dpi awareness (SHcore.dll in win 8.1)
        // to set at 2 breaks copying and pasting of media;
        [DllImport("shcore.dll", EntryPoint = "SetProcessDpiAwareness")]
        private static extern int SetProcessDpiAwarenessNative(ProcessDpiAwareness value);

        /// <summary>
        /// Where shcore.dll or its entry point is missing (before Windows 8.1, or under Mono) the
        /// process keeps its default awareness and E_NOTIMPL is returned.
        /// </summary>
        protected static int SetProcessDpiAwareness(ProcessDpiAwareness value)
        {
            try
            {
                return SetProcessDpiAwarenessNative(value);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return unchecked((int)0x80004001);
            }
        }
        #endregion

        #region Properties
        private static MessageBoxService MessageBoxSvc { get; set; }
        private static ApplicationService ApplicationSvc { get; set; }
        private static ICancelTokenService CancelTokenSvc { get; set; }
        public static Mutex AppMutex { get; set; }
        protected static ILogger Log;
        #endregion

        #region Events
        protected static event EventHandler OnBeforeInit;
        protected static event EventHandler OnPreOpen;
        #endregion

        #region Run
        /// <summary>
        /// Starts a program: composes its parts, sets up the application service, logging and the
        /// message boxes, then opens the main window and runs the message loop until it closes.
        /// </summary>
        public static void Run(ApplicationArgsDto args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Exit runs the logout; both exit events are hooked, and the flags make it run once.
            Application.ApplicationExit += OnApplicationExit;
            AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
            AppDomain.CurrentDomain.UnhandledException += UnhandledApplicationException;
            Application.ThreadException += (sender, e) => UnhandledApplicationException(sender, new UnhandledExceptionEventArgs(e.Exception, false));

            args.MefBootstrapper.Run();
            MefService.Container = args.MefBootstrapper.Container;

            ApplicationSvc = MefService.GetExportedValue<ApplicationService>();
            ApplicationSvc.SetProjectName(args.ProjectType);
            ApplicationSvc.SetCommandLineArgs(args.CommandLineArgs ?? new string[0]);

            // The log file name comes from the project, so logging is configured after it is set.
            ConfigureNLog();
            Log.Info(ApplicationService.ApplicationLogName + " (Start)");

            MessageBoxSvc = new MessageBoxService();
            CancelTokenSvc = MefService.GetExportedValue<ICancelTokenService>();

            // A caller that holds no single-instance mutex gets the one of its project and edition
            // here; a second instance only shows the already-running message.
            if (AppMutex == null) {
                AppMutex = new Mutex(false, ApplicationSvc.ApplicationMutexId);
                if (!AppMutex.WaitOne(0, false)) {
                    ShowAppIsRunningMessage(ApplicationService.ApplicationName);
                    return;
                }
            }
            ApplicationService.SetMutex(AppMutex);

            Messenger.Default.Register<ShellSplashScreenMessage>(SplashListener, ProcessShellSplashScreenMessage);

            OnBeforeInit?.Invoke(null, EventArgs.Empty);
            OnPreOpen?.Invoke(null, EventArgs.Empty);

            OpenMainWindow(args.MainWindowName);
        }
        #endregion

        #region Splash
        // The messenger holds its recipients weakly, so the splash listener's recipient is kept here.
        private static readonly object SplashListener = new object();

        private static void ProcessShellSplashScreenMessage(ShellSplashScreenMessage msg) {
            IViewService viewService = MefService.GetExportedValue<IViewService>();
            try {
                if (msg.IsVisible)
                    viewService.OpenSplash(ExportKeys.Splash);
                else
                    viewService.CloseSplash(ExportKeys.Splash);
            }
            catch (Exception ex) {
                // The splash screen is only decoration; failing to show it does not stop the start.
                Log?.Warn(ex, "Splash screen could not be shown or closed.");
            }
        }
        #endregion

        public static void ShowAppIsRunningMessage(string appName) {
            MessageBox.Show("Another copy of this application is already running.", appName, MessageBoxButtons.OK);
        }
        #region On Exit
        private static void OnProcessExit(object sender, EventArgs e) {
            // This runs when the process exits, so that logout happens even if the application
            // exit event did not fire.
            if (!_isLogoutInprogress && !_isLogoutComplete) {
                OnApplicationExit(sender, e);
            }
        }
        public static void OnApplicationExit(object sender, EventArgs e) {
            // The two flags make logout run at most once across both exit paths and prevent it
            // from re-entering. _isLogoutComplete is set only when LogOut returns normally.
            if (!_isLogoutInprogress && !_isLogoutComplete) {
                try {
                    _isLogoutInprogress = true;
                    // An e-mail send still running is stopped before the user is logged out.
                    CancelTokenSvc?.CancelEmail();
                    LogOut();
                    Log?.Info(ApplicationService.ApplicationLogName + " (Exit)");
                    _isLogoutComplete = true;
                }
                finally {
                    _isLogoutInprogress = false;
                }
            }
        }

        private static void OpenMainWindow(string mainWindowName) {
            IViewService viewService = MefService.GetExportedValue<IViewService>();
            viewService.OpenApplicationView(mainWindowName);
        }

        #endregion

        #region Logging Methods

        private static void ConfigureNLog() {
            string projectName = ApplicationService.ApplicationLogName;
            string logFilePath = System.IO.Path.Combine(ApplicationService.DefaultLogDirectory, ApplicationService.LogPrefix + projectName + ".log");

            LoggingConfiguration config = new LoggingConfiguration();

            // Each file rolls over at about 1 MB, and at most 10 archives are kept. Only Info
            // level and above is written.
            FileTarget targetFile = new FileTarget(projectName) {
                FileName = logFilePath,
                Layout = "${longdate} [${threadid}] ${uppercase:${level}} - ${message}${onexception:${newline}${exception:format=tostring}}",
                ArchiveAboveSize = 1000000,
                ArchiveNumbering = NLog.Targets.ArchiveNumberingMode.Rolling,
                MaxArchiveFiles = 10
            };

            config.AddRule(LogLevel.Info, LogLevel.Fatal, targetFile);
            NLog.LogManager.Configuration = config;
            Log = NLog.LogManager.GetLogger(projectName);
        }
        #endregion

        private static void LogOut() {
            try {
                IDataService dataSvc = MefService.GetExportedValueOrDefault<IDataService>();
                // Logout is skipped when no data service is exported or no user is signed in. Any
                // failure is logged and not rethrown, so it does not block exit.
                if (dataSvc != null && dataSvc.CurrentUserId > 0) {
                    dataSvc.Logout();
                }
                Log?.Info("Logout Complete.");
            }
            catch (Exception e) {
                Log?.Error(e, "Logout Failed.");
            }
        }

        private static void UnhandledApplicationException(object sender, UnhandledExceptionEventArgs args) {
            Exception exception = (Exception)args.ExceptionObject;
            using (MessageBoxService msgBoxSvc = new MessageBoxService()) {
                msgBoxSvc.ShowUnhandledException(exception);
            }
        }

        private static bool _isLogoutInprogress = false;
        private static bool _isLogoutComplete = false;
    }
}
