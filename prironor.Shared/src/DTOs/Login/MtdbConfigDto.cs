using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Login
{
    /// <summary>
    /// The database configuration file (mtdb.config): the saved database profiles, the last database
    /// used and the old auto-login entries.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "MtdbConfig")]
    [XmlFile("DBCONFIG")]
    public class MtdbConfigDto : DtoBase
    {
        private List<DatabaseProfileDto> _databaseList = new List<DatabaseProfileDto>();

        [XmlElement(ElementName = "Created")]
        public string Created { get; set; }

        [XmlArray(ElementName = "DatabaseProfiles")]
        [XmlArrayItem(ElementName = "DatabaseProfile", Type = typeof(DatabaseProfileDto))]
        public DatabaseProfileDto[] DatabaseProfiles
        {
            get => _databaseList.ToArray();
            set => _databaseList = value?.ToList() ?? new List<DatabaseProfileDto>();
        }

        [XmlArray(ElementName = "LastDbs")]
        [XmlArrayItem(ElementName = "LastDb", Type = typeof(LastDbDto))]
        public List<LastDbDto> LastDb { get; set; } = new List<LastDbDto>();

        [XmlArray(ElementName = "AutoLogins")]
        [XmlArrayItem(ElementName = "AutoLogin", Type = typeof(AutoLoginDto))]
        public List<AutoLoginDto> AutoLogin { get; set; } = new List<AutoLoginDto>();

        /// <summary>
        /// The profile list itself, so profiles added to it are saved with the file.
        /// </summary>
        public List<DatabaseProfileDto> GetDatabaseList()
        {
            return _databaseList;
        }

        /// <summary>
        /// The last-database entry; one is added when the file has none.
        /// </summary>
        public LastDbDto GetLastDb()
        {
            if (LastDb == null) LastDb = new List<LastDbDto>();
            if (!LastDb.Any()) LastDb.Add(new LastDbDto());
            return LastDb.First();
        }

        /// <summary>
        /// The auto-login entry; one is added when the file has none.
        /// </summary>
        public AutoLoginDto GetAutoLogin()
        {
            if (AutoLogin == null) AutoLogin = new List<AutoLoginDto>();
            if (!AutoLogin.Any()) AutoLogin.Add(new AutoLoginDto());
            return AutoLogin.First();
        }
    }
}
