/*
 * Holds the editable server settings as change-notifying properties, and most stored values carry
 * the DirtyCheck attribute. WindowsServiceName and IsServiceExists feed the computed
 * IsAddServiceEnabled, IsSettingsEditable and SettingsWarningText. Those computed values have no
 * setters of their own, so the two source setters raise their change notifications. The setters do
 * this only when SetValue returns true. The two icons are read from the Images resources each time
 * they are requested.
 */
using System;
using System.Drawing;
using prironor.Resources;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Server
{
    /// <summary>
    /// The database server settings kept in mtsrv.ini: engine, folders, port, bind address and the
    /// service name, with the state of the service.
    /// </summary>
    public class ServerSettingsDto : DtoBase
    {
        private string _serverEngine;
        [DirtyCheck]
        public string ServerEngine
        {
            get => _serverEngine;
            set => SetValue(ref _serverEngine, value, nameof(ServerEngine));
        }

        /// <summary>
        /// ServerFolder is the only stored setting here without DirtyCheck. Changing it is handled
        /// differently from changing the engine, directories, port, bind address or service name.
        /// </summary>
        private string _serverFolder;
        public string ServerFolder
        {
            get => _serverFolder;
            set => SetValue(ref _serverFolder, value, nameof(ServerFolder));
        }

        private string _baseServerDirectory;
        [DirtyCheck]
        public string BaseServerDirectory
        {
            get => _baseServerDirectory;
            set => SetValue(ref _baseServerDirectory, value, nameof(BaseServerDirectory));
        }

        private string _dataDatabaseDirectory;
        [DirtyCheck]
        public string DataDatabaseDirectory
        {
            get => _dataDatabaseDirectory;
            set => SetValue(ref _dataDatabaseDirectory, value, nameof(DataDatabaseDirectory));
        }

        private string _tempFilesDirectory;
        [DirtyCheck]
        public string TempFilesDirectory
        {
            get => _tempFilesDirectory;
            set => SetValue(ref _tempFilesDirectory, value, nameof(TempFilesDirectory));
        }

        /// <summary>
        /// The port is kept as text and nothing here parses or range-checks it, so a value such as
        /// "abc" is accepted.
        /// </summary>
        private string _serverPort;
        [DirtyCheck]
        public string ServerPort
        {
            get => _serverPort;
            set => SetValue(ref _serverPort, value, nameof(ServerPort));
        }

        private string _serverBindAddress;
        [DirtyCheck]
        public string ServerBindAddress
        {
            get => _serverBindAddress;
            set => SetValue(ref _serverBindAddress, value, nameof(ServerBindAddress));
        }

        private string _windowsServiceName;
        [DirtyCheck]
        public string WindowsServiceName
        {
            get => _windowsServiceName;
            set
            {
                // IsAddServiceEnabled depends on the name, so its notification is raised only when
                // SetValue returns true. Without it, a control bound to IsAddServiceEnabled would
                // keep its old state after the name is typed or cleared.
                if (SetValue(ref _windowsServiceName, value, nameof(WindowsServiceName)))
                    RaisePropertyChanged(nameof(IsAddServiceEnabled));
            }
        }

        private bool _isServiceExists;
        public bool IsServiceExists
        {
            get => _isServiceExists;
            set
            {
                // Returning early when SetValue reports no change skips all three dependent
                // notifications below.
                if (!SetValue(ref _isServiceExists, value, nameof(IsServiceExists)))
                    return;

                // All three computed properties read IsServiceExists, so each one must be
                // announced here. Nothing else notifies them when the service appears or goes
                // away.
                RaisePropertyChanged(nameof(IsAddServiceEnabled));
                RaisePropertyChanged(nameof(IsSettingsEditable));
                RaisePropertyChanged(nameof(SettingsWarningText));
            }
        }

        /// <summary>
        /// For example, no service with the name "X" gives true. An empty or null name gives false.
        /// An existing service gives false whatever the name is.
        /// </summary>
        public bool IsAddServiceEnabled => !IsServiceExists && !string.IsNullOrEmpty(WindowsServiceName);

        /// <summary>
        /// The folders can be changed only while no service runs the server from them.
        /// </summary>
        public bool IsSettingsEditable => !IsServiceExists;

        /// <summary>
        /// The text is recomputed on every read and switches to the longer warning as soon as
        /// IsServiceExists becomes true.
        /// </summary>
        public string SettingsWarningText => IsServiceExists
            ? "Settings (remove the service to change the folders)"
            : "Settings";

        /// <summary>
        /// Both icon getters return the shared resource images and store nothing in the DTO.
        /// </summary>
        public Image AddServiceIcon => Images.MenuAdd20;

        public Image RemoveServiceIcon => Images.MenuDelete20;
    }
}
