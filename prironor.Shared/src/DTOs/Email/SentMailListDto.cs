/*
 * Holds one row of sent mail history for a grid: when it was sent, who sent it, the subject,
 * recipient count, priority, profile and an embedded fields flag. The list procedure takes record,
 * workspace type and a date range. Two setters also raise change notifications for derived
 * read-only properties: Message updates IsFullMessageAvailable, and SentDate updates the date and
 * time text. Two columns are marked to be left out of updates.
 */
using prironor.Shared.Attributes;

using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Enum;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureUpdate("sp_SYS_ModifySentMailList")]
    [StoredProcedureGetMultiple("sp_SYS_GetSentMailList", new string[] {"pvRecord_Id", "pvWorkspace_Type_Id", "pvFromDate", "pvToDate"})]
    public class SentMailListDto : DtoBase
    {
        private int _sentMailId;
        private int _workspaceTypeId;
        private int _recordId;
        private int _sentEmailId;
        private string _message;
        private int _priorityId;
        private int _profileId;
        private int _sentByUserId;
        private DateTime _sentDate;
        private string _sentByUserName;
        private string _subject;
        private long _recipientCount;
        private string _priorityName;
        private bool _isEmbeddedFields;
        private string _profileName;

        //SentMailId (id)
        [DbColumn("id", IsKey = true)]
        public int SentMailId
        {
            get => _sentMailId;
            set => SetValue(ref _sentMailId, value);
        }

        //WorkspaceTypeId (workspace_type_id)
        [DbColumn("workspace_type_id")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        //RecordId (record_id)
        [DbColumn("record_id")]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        //SentEmailId (sent_email_id)
        [DbColumn("sent_email_id")]
        [Browsable(false)]
        public int SentEmailId
        {
            get => _sentEmailId;
            set => SetValue(ref _sentEmailId, value);
        }

        //Message (message)
        [DbColumn("message")]
        [Browsable(false)]
        public string Message
        {
            get => _message;
            set
            {
                SetValue(ref _message, value);
                // Raised after the store so that bound views re-read the derived flag, which would
                // otherwise not refresh when Message changes.
                RaisePropertyChanged(nameof(IsFullMessageAvailable));
            }
        }

        // True only while Message is null; an empty string counts as present and gives false.
        public bool IsFullMessageAvailable => Message == null;

        //PriorityId (priority_id)
        [DbColumn("priority_id")]
        [Browsable(false)]
        public int PriorityId
        {
            get => _priorityId;
            set => SetValue(ref _priorityId, value);
        }

        //ProfileId (profile_id)
        [DbColumn("profile_id")]
        [Browsable(false)]
        public int ProfileId
        {
            get => _profileId;
            set => SetValue(ref _profileId, value);
        }

        //SentByUserId (sent_by_user_id)
        [DbColumn("sent_by_user_id")]
        [Browsable(false)]
        public int SentByUserId
        {
            get => _sentByUserId;
            set => SetValue(ref _sentByUserId, value);
        }

        //SentDate (sent_date)
        [DbColumn("sent_date")]
        [DisplayName("Sent Date")]
        [GridColumnSort(1, true)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTime)]
        public DateTime SentDate
        {
            get => _sentDate;
            set
            {
                SetValue(ref _sentDate, value);
                // Both text properties are computed from SentDate, so they are notified here;
                // without this a bound grid would keep showing the old date and time.
                RaisePropertyChanged(nameof(DateSentText));
                RaisePropertyChanged(nameof(TimeSentText));
            }
        }

        //SentByUserName (sent_by_name)
        [DbColumn("sent_by_name")]
        [GridColumnSort(2, false)]
        [GridColumnWidth(80)]
        [DisplayName("Sent By")]
        public string SentByUserName
        {
            get => _sentByUserName;
            set => SetValue(ref _sentByUserName, value);
        }

        // Uses the current culture's short date pattern on each read, so the same SentDate can
        // show differently on another culture.
        public string DateSentText => SentDate.ToShortDateString();

        // Uses the current culture's short time pattern on each read, with no time zone
        // conversion.
        public string TimeSentText => SentDate.ToShortTimeString();

        //Subject (subject)
        [DbColumn("subject")]
        [DisplayName("Subject")]
        [GridColumnSort(3, false)]
        [GridColumnWidth(200)]
        [MaxLength(250)]
        public string Subject
        {
            get => _subject;
            set => SetValue(ref _subject, value);
        }

        //RecipientCount (recipient_count)
        [DbColumn("recipient_count", IgnoreOnUpdate = true)]
        [DisplayName("Recipients")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Integer)]
        [GridColumnAlignment(ContentAlignment.MiddleRight)]
        public long RecipientCount
        {
            get => _recipientCount;
            set => SetValue(ref _recipientCount, value);
        }

        //PriorityName (priority_name)
        [DbColumn("priority_name", IgnoreOnUpdate = true)]
        [GridColumnWidth(80)]
        [DisplayName("Priority")]
        public string PriorityName
        {
            get => _priorityName;
            set => SetValue(ref _priorityName, value);
        }
        
        //IsEmbeddedFields (embed_ind)
        [DbColumn("embed_ind", DbType = typeof(string), DefaultValue = "N")]
        [DisplayName("Fields")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Image)]
        public bool IsEmbeddedFields
        {
            get => _isEmbeddedFields;
            set => SetValue(ref _isEmbeddedFields, value);
        }

        //ProfileName (profile_name)
        [DbColumn("profile_name")]
        [DisplayName("Profile")]
        [GridColumnWidth(80)]
        [MaxLength(30)]
        public string ProfileName
        {
            get => _profileName;
            set => SetValue(ref _profileName, value);
        }
    }
}
