using prironor.Mef;
using prironor.Shared.Interfaces.Services;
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
        }
        #endregion

        #region Import Library Methods
        //high dpi awareness (SHcore.dll in win 8.1)
        // to set at 2 breaks copying and pasting of media;
        [DllImport("shcore.dll")]
        protected static extern int SetProcessDpiAwareness(ProcessDpiAwareness value);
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
            string logFilePath = ApplicationService.DefaultLogDirectory + "\\" + ApplicationService.LogPrefix + projectName + ".log";

            LoggingConfiguration config = new LoggingConfiguration();

            // Each file rolls over at about 1 MB, and at most 10 archives are kept. Only Info
            // level and above is written.
            FileTarget targetFile = new FileTarget(projectName) {
                FileName = logFilePath,
                Layout = "${longdate} [${threadid}] ${uppercase:${level}} - ${message}",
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
