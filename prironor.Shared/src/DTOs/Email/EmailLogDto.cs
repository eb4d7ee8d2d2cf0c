/*
 * Records one sent-mail entry: the sent email it belongs to, the workspace type, the record it
 * concerns, the name and address it went to, and a flag id. The class names only an update
 * procedure. EmailLogId, SentName and SentAddr are the properties left visible to property
 * browsers, and the other id and flag columns are hidden.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
	[StoredProcedureUpdate("sp_SYS_ModifyEmailLog")]
    public class EmailLogDto : DtoBase
    {
        #region Fields

        private int _emailLogId;
        private int _workspaceTypeId;
        private int _sentEmailId;
        private int _recordId;
        private string _sentName;
        private string _sentAddr;
        private int _emailFlagId;

        #endregion

        #region Properties

        /// <summary>
        /// The key column. It has no Browsable(false), so it stays visible, unlike the other ids
        /// here.
        /// </summary>
        [DbColumn("id", null, "EmailLogId", IsKey = true)]
        public int EmailLogId
        {
            get { return _emailLogId; }
            set { SetValue(ref _emailLogId, value, "EmailLogId"); }
        }

        [DbColumn("workspace_type_id", null, "WorkspaceTypeId")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get { return _workspaceTypeId; }
            set { SetValue(ref _workspaceTypeId, value, "WorkspaceTypeId"); }
        }

        [DbColumn("sent_email_id", null, "SentEmailId")]
        [Browsable(false)]
        public int SentEmailId
        {
            get { return _sentEmailId; }
            set { SetValue(ref _sentEmailId, value, "SentEmailId"); }
        }

        [DbColumn("record_id", null, "RecordId")]
        [Browsable(false)]
        public int RecordId
        {
            get { return _recordId; }
            set { SetValue(ref _recordId, value, "RecordId"); }
        }

        /// <summary>
        /// SentName and SentAddr share a 250-character limit and are the only two properties with
        /// display labels.
        /// </summary>
        [MaxLength(250)]
        [DbColumn("sent_name", null, "SentName")]
        [DisplayName("Sent To")]
	    public string SentName
        {
            get { return _sentName; }
            set { SetValue(ref _sentName, value, "SentName"); }
        }

        [MaxLength(250)]
        [DbColumn("sent_addr", null, "SentAddr")]
        [DisplayName("Address")]
	    public string SentAddr
        {
            get { return _sentAddr; }
            set { SetValue(ref _sentAddr, value, "SentAddr"); }
        }

        /// <summary>
        /// Uses the same email_flag_id column name as EmailRecipientDto.EmailFlagId.
        /// </summary>
        [DbColumn("email_flag_id", null, "EmailFlagId")]
        [Browsable(false)]
        public int EmailFlagId
        {
            get { return _emailFlagId; }
            set { SetValue(ref _emailFlagId, value, "EmailFlagId"); }
        }

        #endregion
    }
}
