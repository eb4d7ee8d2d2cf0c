/*
 * Carries one event-log entry. Entries are listed by a get-multiple procedure declared with no
 * parameters, so the list is requested without filter arguments. A modify procedure is declared
 * for writing. The key is hidden from grids, and the other four columns appear under the headings
 * Date/Time, User, Area and Entry.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One entry of the event log: when it was written, by whom, in which area and what it says.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetEventLogs")]
    [StoredProcedureUpdate("sp_SYS_ModifyEventLog")]
    public class EventLogDto : DtoBase
    {
        private int _eventLogId;
        /// <summary>
        /// EventLogId maps the id key column and stays hidden with Browsable(false).
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int EventLogId
        {
            get => _eventLogId;
            set => SetValue(ref _eventLogId, value, nameof(EventLogId));
        }

        private DateTime _logDateTime;
        /// <summary>
        /// LogDateTime is a plain DateTime; this class attaches no time-zone information to it.
        /// </summary>
        [DbColumn("log_datetime")]
        [DisplayName("Date/Time")]
        public DateTime LogDateTime
        {
            get => _logDateTime;
            set => SetValue(ref _logDateTime, value, nameof(LogDateTime));
        }

        private string _userName;
        [DbColumn("username")]
        [DisplayName("User")]
        public string UserName
        {
            get => _userName;
            set => SetValue(ref _userName, value, nameof(UserName));
        }

        private string _areaName;
        [DbColumn("area_name")]
        [DisplayName("Area")]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value, nameof(AreaName));
        }

        private string _logText;
        [DbColumn("log_text")]
        [DisplayName("Entry")]
        public string LogText
        {
            get => _logText;
            set => SetValue(ref _logText, value, nameof(LogText));
        }
    }
}
