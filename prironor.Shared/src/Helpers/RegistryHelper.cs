using System;
using Microsoft.Win32;
using NLog;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Services;

namespace prironor.Shared.Helpers {
    /// <summary>
    /// The program's registry settings. Per-user values live under
    /// HKEY_CURRENT_USER\Software\{CompanyName}\{RootAppName}; the settings of an installation
    /// (ConfigPath, LogPrefix) live in a subkey named after the install folder, under the same
    /// path in HKEY_CURRENT_USER or, as the installer writes them, HKEY_LOCAL_MACHINE.
    /// </summary>
    public static class RegistryHelper {
        #region Constants
        private static readonly string BaseKeyPath = $@"Software\{ApplicationService.CompanyName}\{ApplicationService.RootAppName}";

        /// <summary>
        /// Where no registry holds the setting (a machine the installer never ran on), the
        /// configuration folder is taken from this environment variable.
        /// </summary>
        public const string ConfigPathVariable = "PRIRONOR_CONFIG_DIR";

        private static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
        #endregion

        #region Keys and Values
        /// <summary>
        /// Opens, creating it when needed, a writable subkey of the user's program key. Null when
        /// the registry cannot be written.
        /// </summary>
        public static RegistryKey GetUserRegistryKey(string subKeyPath) {
            try {
                return Registry.CurrentUser.CreateSubKey(BaseKeyPath + @"\" + subKeyPath);
            }
            catch (Exception ex) {
                Log.Warn(ex, "Unable to open registry key " + subKeyPath);
                return null;
            }
        }

        /// <summary>
        /// Opens, creating it when needed, a writable subkey of parentKey; null without a parent.
        /// </summary>
        public static RegistryKey GetRegistrySubKey(RegistryKey parentKey, string subKeyName) {
            return parentKey?.CreateSubKey(subKeyName);
        }

        public static void SetValueForSubkey(RegistryKey key, string valueName, object value) {
            key.SetValue(valueName, value);
        }

        public static object GetValueForSubkey(RegistryKey key, string valueName, object defaultValue) {
            return key.GetValue(valueName, defaultValue);
        }

        /// <summary>
        /// Removes the subkey with everything below it; a missing subkey is not an error.
        /// </summary>
        public static void DeleteSubKeyTree(RegistryKey key, string subKeyName) {
            key?.DeleteSubKeyTree(subKeyName, false);
        }
        #endregion

        #region Stored Information
        public static void StoreCurrentCustomizationVersion(string version) {
            StoreUserValue("CustomizationVersion", version);
        }

        /// <summary>
        /// The database version this program requires, recorded after a successful login.
        /// </summary>
        public static void StoreDatabaseVersion() {
            StoreUserValue("DatabaseVersion", ApplicationService.RequiredDatabaseVersion?.VersionString);
        }

        public static void StoreLastLogin(DatabaseProfileDto profile) {
            StoreUserValue("LastLoginProfile", profile?.ProfileName);
            StoreUserValue("LastLoginDate", DateTime.Now.ToString("s"));
        }

        public static void StoreCurrentLicensee(string licensee) {
            StoreUserValue("Licensee", licensee);
        }
        #endregion

        #region Installation Settings
        /// <summary>
        /// The folder holding mt.ini, mtsrv.ini and mtdb.config for the installation in the folder
        /// named appName; null when no setting names one.
        /// </summary>
        public static string GetCurrentConfigPath(string appName) {
            string path = ReadInstallValue(appName, "ConfigPath");

            if (string.IsNullOrEmpty(path)) {
                path = Environment.GetEnvironmentVariable(ConfigPathVariable);
            }

            return string.IsNullOrEmpty(path) ? null : path;
        }

        /// <summary>
        /// The prefix of the installation's log file names; empty when none is set.
        /// </summary>
        public static string GetCurrentLogPrefix(string appName) {
            return ReadInstallValue(appName, "LogPrefix") ?? string.Empty;
        }
        #endregion

        #region Private Methods
        private static void StoreUserValue(string valueName, string value) {
            using (RegistryKey key = GetUserRegistryKey(ApplicationService.InstallFolder)) {
                if (key == null || value == null) {
                    return;
                }

                key.SetValue(valueName, value);
            }
        }

        private static string ReadInstallValue(string appName, string valueName) {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine }) {
                try {
                    using (RegistryKey key = root.OpenSubKey(BaseKeyPath + @"\" + appName)) {
                        if (key?.GetValue(valueName) is string value && value.Length > 0) {
                            return value;
                        }
                    }
                }
                catch (Exception ex) {
                    // An unreadable hive (no rights, no registry) is the same as a missing value.
                    Log.Debug(ex, "Unable to read " + valueName + " from " + root.Name);
                }
            }

            return null;
        }
        #endregion
    }
}
