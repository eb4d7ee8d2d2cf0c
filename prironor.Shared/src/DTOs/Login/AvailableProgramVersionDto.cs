/*
 * Describes a program release as read from or written to XML under a "root" element: version
 * numbers, release date, installer names, change log and download page. Members marked XmlIgnore,
 * including IsUpdateAvailable and the installer aliases, exist only in memory.
 */
using prironor.Shared.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace prironor.Shared.DTOs.Login
{
    [Serializable()]
    [XmlRoot("root")]
    public class AvailableProgramVersionDto : Base.DtoBase
    {
        private string _releaseDate;

        [XmlElement(ElementName = "Major")]
        public int Major { get; set; }

        [XmlElement(ElementName = "Minor")]
        public int Minor { get; set; }

        [XmlElement(ElementName = "Patch")]
        public int Patch { get; set; }

        [XmlElement(ElementName = "Build")]
        public int Build { get; set; }

        [XmlElement(ElementName = "Database")]
        public int Database { get; set; }

        public string VersionDisplay
        {
            get
            {
                return $"{Major}.{Minor}.{Patch}.{Build}";
            }
        }
        [XmlElement(ElementName = "ReleaseDate")]
        public string ReleaseDate
        {
            get
            {
                // A null date is replaced with today's short date in the current culture, and that
                // value is stored. The first read fixes it, so later reads return the same string,
                // and serializing an unset instance writes today's date.
                _releaseDate = _releaseDate ?? DateTime.Now.ToShortDateString();
                return _releaseDate;
            }
            set
            {
                _releaseDate = value;
            }
        }

        [XmlElement(ElementName = "Install1")]
        public string InstallExe1 { get; set; }
        [XmlElement(ElementName = "Install2")]
        public string InstallExe2 { get; set; }

        [XmlElement(ElementName = "ChangeLog")]
        public string ChangeLog { get; set; }

        [XmlElement(ElementName = "DownloadPage")]
        public string DownloadPage { get; set; }

        [XmlIgnore]
        public bool IsUpdateAvailable { get; set; }

        /// <summary>
        /// FullInstall and PatchInstall are read-only aliases for InstallExe1 and InstallExe2.
        /// </summary>
        [XmlIgnore]
        public string FullInstall
        {
            get
            {
                return InstallExe1;
            }
        }

        [XmlIgnore]
        public string PatchInstall
        {
            get
            {
                return InstallExe2;
            }
        }
    }
}
