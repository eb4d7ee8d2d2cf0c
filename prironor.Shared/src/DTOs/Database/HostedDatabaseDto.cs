using System;
using System.Security;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Services;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// Connection settings of a database profile on a hosting server (or the local server).
    /// </summary>
    public class HostedDatabaseDto : DtoBase
    {
        private string _profileName;
        [DirtyCheck]
        public string ProfileName
        {
            get => _profileName;
            set => SetValue(ref _profileName, value, nameof(ProfileName));
        }

        private string _ipAddress;
        [DirtyCheck]
        public string IpAddress
        {
            get => _ipAddress;
            set => SetValue(ref _ipAddress, value, nameof(IpAddress));
        }

        private int _portNumber;
        [DirtyCheck]
        public int PortNumber
        {
            get => _portNumber;
            set => SetValue(ref _portNumber, value, nameof(PortNumber));
        }

        private string _databaseFolderName;
        [DirtyCheck]
        public string DatabaseFolderName
        {
            get => _databaseFolderName;
            set => SetValue(ref _databaseFolderName, value, nameof(DatabaseFolderName));
        }

        private string _serverUserName;
        [DirtyCheck]
        public string ServerUserName
        {
            get => _serverUserName;
            set => SetValue(ref _serverUserName, value, nameof(ServerUserName));
        }

        private string _serverPassword;
        [DirtyCheck]
        public string ServerPassword
        {
            get => _serverPassword;
            set => SetValue(ref _serverPassword, value, nameof(ServerPassword));
        }

        /// <summary>
        /// The server password as a secure string, as the profile stores it.
        /// </summary>
        public SecureString SecureServerPassword => SecureStringService.ConvertToSecureString(ServerPassword);

        /// <summary>
        /// The same test as DatabaseProfileDto.IsLocalDatabase: a profile on this machine's own
        /// server has the address "localhost".
        /// </summary>
        public bool IsLocalDatabase => IpAddress == "localhost";
    }
}
