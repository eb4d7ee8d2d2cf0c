/*
 * An XML-persisted connection profile that also feeds string combo boxes through
 * IComboBoxStringDto. The stored elements cover the profile name, folder, server address and port,
 * credentials and backup details. Members marked XmlIgnore exist only in memory: the secure
 * strings, the app login, the flags and the combo aliases. A server address exactly equal to
 * "localhost" marks the profile as local for both ProfileDropdown and IsLocalDatabase.
 */
using prironor.Shared.Interfaces.Dtos;
using System;
using System.Security;
using System.Xml.Serialization;

namespace prironor.Shared.DTOs.Login
{
    [Serializable()]
    public class DatabaseProfileDto : Base.DtoBase, IComboBoxStringDto
	{
        private const string LocalHost = "localhost";

        [XmlElement(ElementName = "ProfileName")]
        public string ProfileName { get; set; }

        [XmlElement(ElementName = "DatabaseFolder")]
        public string DatabaseFolder { get; set; }

        [XmlElement(ElementName = "Created")]
        public string Created { get; set; }

        [XmlElement(ElementName = "ServerPort")]
        public string ServerPort { get; set; }

        [XmlElement(ElementName = "ServerAddress")]
        public string ServerAddress { get; set; }

        [XmlElement(ElementName = "ServerUid")]
        public string ServerUid { get; set; }

        /// <summary>
        /// ServerPwd is written as plain element text, while SecureServerPwd below is XmlIgnore and
        /// never reaches the file.
        /// </summary>
        [XmlElement(ElementName = "ServerPwd")]
        public string ServerPwd { get; set; }

        [XmlElement(ElementName = "LastBackupDate")]
        public DateTime? LastBackupDate { get; set; }

        [XmlElement(ElementName = "LastBackupDirectory")]
        public string LastBackupDirectory { get; set; }

        [XmlIgnore]
        public SecureString SecureServerPwd { get; set; }

        [XmlElement(ElementName = "Dynamic")]
        public bool Dynamic { get; set; }

        [XmlIgnore]
        public string ProfileDropdown
        {
            get
            {
                if (ServerAddress == LocalHost)
                {
                    return $"{ProfileName} (This Computer)";
                }
                else if (!string.IsNullOrEmpty(ServerAddress))
                {
                    return $"{ProfileName} ({ServerAddress})";
                }
                else
                {
                    return ProfileName;
                }
            }
        }

        [XmlIgnore]
        public bool IsLocalDatabase
        {
            get
            {
                return ServerAddress == LocalHost;
            }
        }

        private string _appUserName;
        [XmlIgnore]
        public string AppUserName
        {
            get
            {
                return _appUserName;
            }

            set
            {
                if (_appUserName != null && _appUserName == value)
                {
                    return;
                }
                _appUserName = value;
            }
        }

        /// <summary>
        /// NonSerialized keeps the password out of binary serialization, and XmlIgnore on the
        /// property keeps it out of XML.
        /// </summary>
        [NonSerialized]
        private SecureString _appPassword;
        [XmlIgnore]
        public SecureString AppPassword
        {
            get
            {
                return _appPassword;
            }

            set
            {
                if (_appPassword != null && _appPassword == value)
                {
                    return;
                }
                _appPassword = value;
            }
        }

        [XmlIgnore]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The combo box shows ProfileName as its text and uses DatabaseFolder as its value.
        /// Setting either alias changes the matching serialized element.
        /// </summary>
        [XmlIgnore]
        public string DisplayValueProperty {
            get
            {
                return ProfileName;
            }
            set
            {
                ProfileName = value;
            }
        }

        [XmlIgnore]
        public bool IsDefaultProperty { get; set; }

        [XmlIgnore]
        public string DataValueProperty {
            get
            {
                return DatabaseFolder;
            }
            set
            {
                DatabaseFolder = value;
            }
        }
    }
}
