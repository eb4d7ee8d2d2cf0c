namespace prironor.Shared.Services
{
    #region [ Using ]

    using System;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Linq;
    using System.Configuration;
    using System.Windows.Forms;
    using System.Security.Principal;
    using System.Threading;
    using Enum;
    using DTOs.Database;
    using Interfaces.Exceptions;
    using Helpers;
    using Interfaces.Services;
    using Mef;
    using Messages.Menu;
    using Mvvm.Messenging;
    using Notifications;

    #endregion

    /// <summary>
    /// Exported to MEF, so the container builds the instance, and building it is what loads the
    /// static configuration values below.
    /// </summary>
    [Export]
    public class ApplicationService
    {
        #region [ Public Properties ]

        /// <summary>
        /// Parsed from the "ReleaseDate" appSetting, with a fixed fallback date when parsing yields
        /// DateTimeHelper.NoDate.
        /// </summary>
        public static DateTime ReleaseDate;

        public static VersionDto ApplicationVersion;

        /// <summary>
        /// Built from the dot-separated parts of the "DbVersion" appSetting. Missing parts become
        /// 0.
        /// </summary>
        public static VersionDto RequiredDatabaseVersion;

        /// <summary>
        /// Raw "SVersion" appSetting text. It is never parsed into a VersionDto.
        /// </summary>
        public static string RequiredServerVersion;

        /// <summary>
        /// A fixed 8.4.0 lower bound set by the constructor. BuildVersion is left at its default.
        /// </summary>
        public static VersionDto MinimumUpgradableDatabaseVersion;

        public static bool IsBeta;

        #endregion

        #region [ Constants ]

        public const string CompanyName = "Telvato International";

        public const string CompanyWebsite = "https://www.telvato.example/memberties/";

        public const string DefaultHelpPath = "https://www.telvato.example/memberties/doc/";

        /// <summary>
        /// These mutex strings also serve as edition keys: SetApplicationType compares the
        /// "AppType" appSetting against them.
        /// </summary>
        public const string StdMutex = "2AC993AA-DA7F-4742-92A8-FD2BD1A93373";

        public const string ProMutex = "F507980F-9FF8-4250-B8B4-8468C10E3423";

        public const string ServerUtilityMutex = "853C9A81-3611-45FE-8E0E-9EE07C126381";

        public const string ToolkitMutex = "CF4E9604-4C1D-4757-864A-F4381158E716";

        public const string RootAppName = "MemberTies";

        public const string ServerUtilityShortName = "Server Utility";

        public const string ToolkitShortName = "Database Toolkit";

        /// <summary>
        /// ApplicationId returns this for Standard and also for None.
        /// </summary>
        private const int StandardApplicationId = 1;

        private const int ProfessionalApplicationId = 2;

        public const string MtdbSettingsFile = "mtdb.config";

        private const string ServerSettingsFile = "mtsrv.ini";

        private const string AppSettingsFile = "mt.ini";

        /// <summary>
        /// Cache fields for the path getters below. Null means not yet computed; once a non-null
        /// value is stored, it is kept for the life of the process.
        /// </summary>
        private static string _configDirectory;

        private static string _logPrefix;

        private static string _myDocumentsAppDirectory;

        private static string _defaultBackupDirectory;

        private static string _defaultLogDirectory;

        private static string _appDirectory;

        private static string _installFolder;

        private static string _autoInstallerPath;

        #endregion

        #region [ Objects & Variables ]

        private readonly IExceptionService _exceptionSvc;

        /// <summary>
        /// Instance flag. While it is true, DbConfigFile returns the expected .config path at once,
        /// so a nested read during conversion does not start a second conversion.
        /// </summary>
        private bool _isConversionInProgress;

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// Each step writes static members, so composing another instance reloads them all. Any
        /// error dialogs these steps raise appear during MEF composition.
        /// </summary>
        [ImportingConstructor]
        public ApplicationService(IExceptionService exceptionSvc)
        {
            _exceptionSvc = exceptionSvc;

            SetApplicationType();
            SetConfiguredAppVersion();
            SetConfiguredDbVersion();
            SetConfiguredServerVersion();
            SetMinimumUpgradableDbVersion();
            SetConfiguredReleaseDate();
            SetCopyrightStatement();
            SetCustomization();
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Holds the single-instance mutex handed in by the caller. SetMutex is only a method form
        /// of this setter.
        /// </summary>
        public static Mutex ActiveMutex { get; set; }

        public static void SetMutex(Mutex mutex)
        {
            ActiveMutex = mutex;
        }

        public static bool IsAppForceClosing { get; set; }

        /// <summary>
        /// Reading ConfigDirectory here triggers and caches its registry lookup. The check fails
        /// when the lookup gave nothing or the folder is absent, and the user sees an installation
        /// error.
        /// </summary>
        public static bool IsConfigurationSet()
        {
            if (string.IsNullOrEmpty(ConfigDirectory) || !Directory.Exists(ConfigDirectory))
            {
                ShowServiceError(
                    "The software installation appears to be incomplete.\n\n" +
                    "Please reinstall the application to ensure that all system settings are configured correctly. " +
                    "If this message continues to appear, please contact Support.\n\n" +
                    "Note: This does not necessarily indicate a problem with your data, only the installation of the software.");
                return false;
            }

            return true;
        }

        public static bool IsCustomized { get; private set; }

        public static ICustomerExtension Customization { get; private set; }

        public static bool IsReducedScreenHeight { get; private set; }

        public static string[] CommandLineArgs { get; private set; }

        /// <summary>
        /// Tests the current process's Windows identity for the built-in Administrators role. The
        /// result reflects the token the process runs with, not the account's group membership
        /// alone.
        /// </summary>
        public static bool IsWindowsAdministratorUser()
        {
            var currentIdentity = WindowsIdentity.GetCurrent();

            var principal = new WindowsPrincipal(currentIdentity);

            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        #endregion

        #region [ Application Information ]

        private static ProjectTypeEnum Project { get; set; }

        /// <summary>
        /// Gives 2 for Professional; Standard and None both give 1.
        /// </summary>
        public static int ApplicationId => ApplicationType == ApplicationTypeEnum.Professional
            ? ProfessionalApplicationId
            : StandardApplicationId;

        public static bool IsProfessionalVersion => ApplicationType == ApplicationTypeEnum.Professional;

        /// <summary>
        /// For the Database project, Professional appends the enum name to the root name; Standard
        /// uses the root name alone. An unset or unknown Project yields the parenthesized
        /// placeholder.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                switch (Project)
                {
                    case ProjectTypeEnum.Database:
                        return ApplicationType == ApplicationTypeEnum.Professional
                            ? $"{RootAppName} {ApplicationType}"
                            : RootAppName;

                    case ProjectTypeEnum.ServerUtility:
                        return ServerUtilityApplicationName;

                    case ProjectTypeEnum.Toolkit:
                        return ToolkitApplicationName;

                    default:
                        return "(MemberTies)";
                }
            }
        }

        public static string ApplicationShortName
        {
            get
            {
                switch (Project)
                {
                    case ProjectTypeEnum.Database:
                        return RootAppName;

                    case ProjectTypeEnum.ServerUtility:
                        return ServerUtilityShortName;

                    case ProjectTypeEnum.Toolkit:
                        return ToolkitShortName;

                    default:
                        return "(MemberTies)";
                }
            }
        }

        /// <summary>
        /// Strips spaces so the name can be used in log names; for example, "Server Utility"
        /// becomes "ServerUtility".
        /// </summary>
        public static string ApplicationLogName => ApplicationShortName.Replace(" ", string.Empty);

        /// <summary>
        /// For the Database project, this is the edition enum's name, such as "Standard" or
        /// "Professional", not a product name.
        /// </summary>
        public static string ApplicationSplashName
        {
            get
            {
                switch (Project)
                {
                    case ProjectTypeEnum.Database:
                        return ApplicationType.ToString();

                    case ProjectTypeEnum.ServerUtility:
                        return ServerUtilityShortName;

                    case ProjectTypeEnum.Toolkit:
                        return ToolkitShortName;

                    default:
                        return "(MemberTies)";
                }
            }
        }

        /// <summary>
        /// An instance member that reads the static Project. For the Database project, the edition
        /// picks between the Pro and Std mutex strings; an unknown project shows an error and
        /// yields null.
        /// </summary>
        public string ApplicationMutexId
        {
            get
            {
                switch (Project)
                {
                    case ProjectTypeEnum.Database:
                        return ApplicationType == ApplicationTypeEnum.Professional ? ProMutex : StdMutex;

                    case ProjectTypeEnum.ServerUtility:
                        return ServerUtilityMutex;

                    case ProjectTypeEnum.Toolkit:
                        return ToolkitMutex;

                    default:
                        ShowServiceError("Invalid application mutex requested. Please contact support.");
                        return null;
                }
            }
        }

        /// <summary>
        /// Stays None until the constructor runs SetApplicationType, which then sets either
        /// Professional or Standard.
        /// </summary>
        public static ApplicationTypeEnum ApplicationType { get; set; } = ApplicationTypeEnum.None;

        public static string MemberTiesShortName = RootAppName;

        public static string WeltaLinShortName = RootAppName;

        /// <summary>
        /// These are mutable static fields, computed once at type initialization from the
        /// constants.
        /// </summary>
        public static string ToolkitApplicationName = RootAppName + " " + ToolkitShortName;

        /// <summary>
        /// The spaces are removed from the short name, giving "prironor.DatabaseToolkit.exe".
        /// </summary>
        public static string ToolkitExeName = "prironor." + ToolkitShortName.Replace(" ", "") + ".exe";

        public static string ServerUtilityApplicationName = RootAppName + " " + ServerUtilityShortName;

        public static string ServerUtilityExeName = "prironor." + ServerUtilityShortName.Replace(" ", "") + ".exe";

        /// <summary>
        /// Both editions share one executable name. The edition comes from configuration, not from
        /// the file name.
        /// </summary>
        public static string ProfessionalVersionExeName = "prironor.Client.exe";

        public static string StandardVersionExeName = "prironor.Client.exe";

        public static string CopyrightStatement { get; private set; }

        #endregion

        #region [ Paths ]

        /// <summary>
        /// An instance method, but it writes the static Project, which every product-name getter
        /// and ShowServiceError's title read.
        /// </summary>
        public void SetProjectName(ProjectTypeEnum project)
        {
            Project = project;
        }

        public void SetCommandLineArgs(string[] args)
        {
            CommandLineArgs = args;
        }

        public static void SetReducedScreenHeight()
        {
            IsReducedScreenHeight = true;
        }

        /// <summary>
        /// The registry lookup is keyed by the last segment of AppDirectory; for example, a working
        /// directory ending in \Foo looks up "Foo". A null result is not cached, so the lookup
        /// repeats on every access until it succeeds.
        /// </summary>
        public static string ConfigDirectory
        {
            get
            {
                if (_configDirectory != null)
                    return _configDirectory;

                var appDirectoryInfo = new DirectoryInfo(AppDirectory);
                var appName = appDirectoryInfo.Name;

                _configDirectory = RegistryHelper.GetCurrentConfigPath(appName);

                return _configDirectory;
            }
        }

        /// <summary>
        /// Same lookup and caching pattern as ConfigDirectory, returning the registry's log prefix
        /// for the same folder-name key.
        /// </summary>
        public static string LogPrefix
        {
            get
            {
                if (_logPrefix != null)
                    return _logPrefix;

                var appDirectoryInfo = new DirectoryInfo(AppDirectory);
                var appName = appDirectoryInfo.Name;

                _logPrefix = RegistryHelper.GetCurrentLogPrefix(appName);

                return _logPrefix;
            }
        }

        public static string MyDocumentsAppDirectory
        {
            // The user's Personal (Documents) folder plus a fixed subfolder. The backup and log
            // defaults below are built under it.
            get { return _myDocumentsAppDirectory ?? (_myDocumentsAppDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MemberTies")); }
        }

        public static string DefaultBackupDirectory
        {
            get { return _defaultBackupDirectory ?? (_defaultBackupDirectory = Path.Combine(MyDocumentsAppDirectory, "Backup")); }
        }

        public static string DefaultLogDirectory
        {
            get { return _defaultLogDirectory ?? (_defaultLogDirectory = Path.Combine(MyDocumentsAppDirectory, "Logs")); }
        }

        /// <summary>
        /// Uses the working directory at first access, not the executable's location. Later changes
        /// to the working directory are ignored once this value is cached.
        /// </summary>
        public static string AppDirectory
        {
            get { return _appDirectory ?? (_appDirectory = Directory.GetCurrentDirectory()); }
        }

        /// <summary>
        /// Only the last folder name of AppDirectory, not a full path.
        /// </summary>
        public static string InstallFolder
        {
            get { return _installFolder ?? (_installFolder = new DirectoryInfo(AppDirectory).Name); }
        }

        public static string AutoInstallerPath
        {
            get { return _autoInstallerPath ?? (_autoInstallerPath = Path.Combine(AppDirectory, "prironor.Upgrade.exe")); }
        }

        /// <summary>
        /// A null ConfigDirectory becomes empty, so Path.Combine returns the bare file name, which
        /// resolves against the working directory. The same holds for the two paths below.
        /// </summary>
        public static string AppIniFile
        {
            get { return Path.Combine(ConfigDirectory ?? string.Empty, AppSettingsFile); }
        }

        public static string ServerIniFile
        {
            get { return Path.Combine(ConfigDirectory ?? string.Empty, ServerSettingsFile); }
        }

        public string ExpectedDbConfigFilePath
        {
            get { return Path.Combine(ConfigDirectory ?? string.Empty, MtdbSettingsFile); }
        }

        /// <summary>
        /// Returns the .config path when it exists. Otherwise it looks for the old XML file,
        /// converts it, and returns the .config path. It returns null when neither file exists,
        /// when the XML stays locked, or when the conversion throws.
        /// </summary>
        public string DbConfigFile
        {
            get
            {
                // File already updated.
                if (File.Exists(ExpectedDbConfigFilePath) || _isConversionInProgress)
                    return ExpectedDbConfigFilePath;

                /*
                  Current mtdb file not present, see if old XML stored file exists as well.
                  If so, we need to convert it to a .config file.
                */

                string returnValue = null;

                // The old XML file is expected in the same configuration folder as the new file.
                string expectedOldXmlFile = Path.Combine(ConfigDirectory ?? string.Empty, "mtdb.xml");

                if (File.Exists(expectedOldXmlFile) && !_isConversionInProgress)
                {
                    // Check to see if the XML config file is being used by another instance of the app.

                    if (!FileHelper.WaitForFileUnlock(expectedOldXmlFile, 5))
                    {
                        // The XML file stayed locked for the whole wait given to
                        // WaitForFileUnlock. The user is told, an exit is requested through the
                        // messenger, and the caller gets null.
                        Messenger.Default.Send(
                            new NotificationOkMessage("The system needs to convert the old application configuration file, " +
                                                      "but the file is in use. Be sure the old program is not running then start the program again."));
                        Messenger.Default.Send(new ExitApplicationMessage());

                        return null;
                    }

                    // The flag is set before conversion starts, so any read of DbConfigFile during
                    // ConvertMtdbXmlToConfig returns the expected path instead of re-entering.
                    _isConversionInProgress = true;

                    // Perform renaming and sharing restrictions logic.
                    
                    var dataService = MefService.GetExportedValue<IDataService>();

                    try
                    {
                        {
                            // Convert old mtdb.xml file to mtdb.config format.

                            if (dataService.ConvertMtdbXmlToConfig(expectedOldXmlFile))
                            {
                                // Rename XML file to .old just in case there are grids hanging around.

                                var oldExpectedPath = expectedOldXmlFile + ".old";

                                // File.Move throws when the destination exists, so an earlier .old
                                // copy is deleted first.
                                if ( File.Exists(oldExpectedPath))
                                    File.Delete(oldExpectedPath);

                                // The rename happens only when the conversion reports success.
                                // When it reports false, the XML file stays in place, yet the
                                // .config path is still returned.
                                File.Move(expectedOldXmlFile , oldExpectedPath);
                            }
                        }

                        _isConversionInProgress = false;

                        returnValue = ExpectedDbConfigFilePath;
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from conversion or renaming go to the injected exception
                        // service, and the caller receives null instead of a path.
                        _exceptionSvc.HandleException(ex);

                        return null;
                    }
                }

                // Also reached when no XML file exists; returnValue is then still null, meaning no
                // configuration file was found.
                _isConversionInProgress = false;

                return returnValue;
            }

        }

        #endregion

        #region [ Private Methods ]

        private static void SetApplicationType()
        {
            // A missing or unrecognized AppType falls through to Standard, so ApplicationType is
            // never left as None after construction.
            switch (ConfigurationManager.AppSettings["AppType"])
            {
                case ProMutex:
                    ApplicationType = ApplicationTypeEnum.Professional;
                    break;

                case StdMutex:
                    ApplicationType = ApplicationTypeEnum.Standard;
                    break;

                default:
                    ApplicationType = ApplicationTypeEnum.Standard;
                    break;
            }
        }

        private static void SetConfiguredAppVersion()
        {
            // Both the version and the beta flag come from ApplicationVersionService, not directly
            // from appSettings.
            ApplicationVersion = ApplicationVersionService.GetConfiguredAppVersion();
            IsBeta = ApplicationVersionService.GetIsBetaRelease();
        }

        private static void SetConfiguredDbVersion()
        {
            // The value is expected as four dot-separated integers.
            var appVer = ConfigurationManager.AppSettings["DbVersion"];

            var ver = appVer.Split('.').ToArray();

            // A wrong part count only shows a dialog. Parsing continues with missing parts set to
            // 0; for example, "9.1.2" becomes 9.1.2.0.
            if (ver.Length != 4)
                ShowServiceError("Invalid database version configured.");

            // Version in App.config is 0.0.0.0.

            RequiredDatabaseVersion = new VersionDto
            {
                VersionTypeId = (int)VersionTypeEnum.Database,
                MajorVersion = ver.Length > 0 ? int.Parse(ver[0]) : 0,
                MinorVersion = ver.Length > 1 ? int.Parse(ver[1]) : 0,
                PatchVersion = ver.Length > 2 ? int.Parse(ver[2]) : 0,
                BuildVersion = ver.Length > 3 ? int.Parse(ver[3]) : 0
            };
        }

        private static void SetConfiguredServerVersion()
        {
            RequiredServerVersion = ConfigurationManager.AppSettings["SVersion"];
        }

        private static void SetConfiguredReleaseDate()
        {
            var appDate = ConfigurationManager.AppSettings["ReleaseDate"];

            // A conversion failure is signalled by returning DateTimeHelper.NoDate rather than by
            // an exception.
            ReleaseDate = DateTimeHelper.ConvertDateString(appDate);

            if (ReleaseDate == DateTimeHelper.NoDate)
            {
                ShowServiceError("Invalid or missing release date " + (appDate ?? "NULL") + " configured for this application. Please contact support.");
                ReleaseDate = new DateTime(2022, 8, 31);
            }
        }

        private static void SetMinimumUpgradableDbVersion()
        {
            MinimumUpgradableDatabaseVersion = new VersionDto
            {
                VersionTypeId = (int)VersionTypeEnum.Database,
                MajorVersion = 8,
                MinorVersion = 4,
                PatchVersion = 0
            };
        }

        private static void SetCustomization()
        {
            // Reset first, so it becomes true only when an exported ICustomerExtension exists and
            // reports itself active.
            IsCustomized = false;
            Customization = MefService.GetExportedValueOrDefault<ICustomerExtension>();
            if (Customization == null)
                return;

            IsCustomized = Customization.IsCustomizationActive;
        }

        /// <summary>
        /// Asks the developer to confirm the XML-to-config conversion. Cancel returns false and OK
        /// returns true.
        /// </summary>
        private static bool DebugCheckConversion()
        {
            var message = "DEBUG Msg: The mtdb.xml file found in " + ConfigDirectory + " will be converted to .config format." +
                          "\n\nChoose cancel to abort.\n\n(ApplicationService.cs)";

            var result = MessageBox.Show(message, @"Developer Warning", MessageBoxButtons.OKCancel);

            if (result == DialogResult.Cancel)
                return false;

            return true;
        }

        private static void SetCopyrightStatement()
        {
            // The end year comes from today's date when the constructor runs, so it matches the
            // current year at startup.
            CopyrightStatement =
                $"Copyright ©1998-{DateTime.Today.Year} {CompanyName}\nThis program is protected by U.S. and International copyright laws.\nUnauthorized duplication, distribution, or sale is prohibited.";
        }

        private static void ShowServiceError(string errorMsg)
        {
            // The dialog title depends on Project, so errors shown before SetProjectName is called
            // carry the placeholder name.
            MessageBox.Show(errorMsg, ApplicationShortName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A single static Windows Forms timer, created at type initialization and shared by every
        /// caller of this class.
        /// </summary>
        public static System.Windows.Forms.Timer IdleTimer = new System.Windows.Forms.Timer();

        #endregion
    }
}
