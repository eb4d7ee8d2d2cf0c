/*
 * Represents one outgoing email in the queue: sender profile and user, queue date, source address,
 * priority, format, subject, body, status, personalization flag and workspace type. It is read one
 * row at a time by the pvEmail_Queue_Id parameter and written by an update procedure.
 * EmailAttachmentDto rows are fetched by the same parameter name. The body setter strips a fixed
 * set of Unicode special characters before storing, and IsHtml is computed from FormatId rather
 * than stored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using Telerik.WinControls.Data;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureGetSingle("sp_SYS_GetEmailQueue", "pvEmail_Queue_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyEmailQueue")]
	// ReSharper disable once ClassNeverInstantiated.Global
	public class EmailQueueDto: DtoBase
	{
		#region Fields
	    private int _queueId;
		private int _profileId;
		private int _sentByUserId;
		private DateTime _queueDate;
		private string _sourceAddress;
		private int _priorityId;
		private int _formatId;
		private string _subject;
		private string _rawMessage;
		private int _queueStatusId;
		private bool _isPersonalized;
	    private int _workspaceTypeId;

	    #endregion

	    #region Properties

        [DbColumn("id", null, "QueueId", IsKey = true)]
        [Browsable(false)]
        public int QueueId
	    {
	        get { return _queueId; }
	        set { SetValue(ref _queueId, value, "QueueId"); }
	    }

        [DbColumn("profile_id", null, "ProfileId")]
        [Browsable(false)]
        public int ProfileId
	    {
	        get { return _profileId; }
	        set { SetValue(ref _profileId, value, "ProfileId"); }
	    }

        [DbColumn("sent_by_user_id", null, "SentByUserId")]
        [Browsable(false)]
        public int SentByUserId
	    {
	        get { return _sentByUserId; }
	        set { SetValue(ref _sentByUserId, value, "SentByUserId"); }
	    }

        [DbColumn("queue_date", null, "QueueDate")]
        [Browsable(false)]
        public DateTime QueueDate
	    {
	        get { return _queueDate; }
	        set { SetValue(ref _queueDate, value, "QueueDate"); }
	    }

        [DbColumn("source_address", null, "SourceAddress")]
        [Browsable(false)]
        public string SourceAddress
	    {
	        get { return _sourceAddress; }
	        set { SetValue(ref _sourceAddress, value, "SourceAddress"); }
	    }

        [DbColumn("email_priority_id", null, "PriorityId")]
        [Browsable(false)]
        public int PriorityId
	    {
	        get { return _priorityId; }
	        set { SetValue(ref _priorityId, value, "PriorityId"); }
	    }

        [DbColumn("email_format_id", null, "FormatId")]
        [Browsable(false)]
        public int FormatId
	    {
	        get { return _formatId; }
	        set { SetValue(ref _formatId, value, "FormatId"); }
	    }

        [DbColumn("subject", null, "Subject")]
        [MaxLength(250)]
        [Browsable(false)]
        public string Subject
	    {
	        get { return _subject; }
	        set { SetValue(ref _subject, value, "Subject"); }
	    }

        /// <summary>
        /// Every assignment passes through SanitizeData before SetValue, so the stored body never
        /// contains the stripped characters. Null and empty values are stored as given.
        /// </summary>
        [DbColumn("raw_message", null, "RawMessage")]
        [Browsable(false)]
        public string RawMessage
	    {
	        get { return _rawMessage; }
	        set
	        {
		        SanitizeData(ref value);
		        SetValue(ref _rawMessage, value, "RawMessage");
	        }
	    }

        /// <summary>
        /// The only column in this class flagged IgnoreOnUpdate.
        /// </summary>
        [DbColumn("email_queue_status_id", null, "QueueStatusId", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int QueueStatusId
	    {
	        get { return _queueStatusId; }
	        set { SetValue(ref _queueStatusId, value, "QueueStatusId"); }
	    }

        /// <summary>
        /// A bool mapped with a string DbType, like IsDefault in EmailPriorityDto.
        /// </summary>
        [DbColumn("personalized_ind", null, "IsPersonalized", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsPersonalized
        {
            get { return _isPersonalized; }
            set { SetValue(ref _isPersonalized, value, "IsPersonalized"); }
        }

        /// <summary>
        /// Read-only and unmapped. It compares FormatId to 2 on each read, so a FormatId of 2 gives
        /// true and 1 or 0 gives false.
        /// </summary>
        public bool IsHtml
        {
            get
            {
                return FormatId == 2;
            }
        }

        [DbColumn("workspace_type_id", null, "WorkspaceTypeId")]
        public int WorkspaceTypeId
        {
            get { return _workspaceTypeId; }
            set { SetValue(ref _workspaceTypeId, value, "WorkspaceTypeId"); }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A static helper called only from the RawMessage setter. It rewrites the caller's string
        /// through ref and returns early on null or empty input, so Replace is never called on
        /// null.
        /// </summary>
        private static void SanitizeData(ref string value)
	    {
		    if (string.IsNullOrEmpty(value))
		    {
			    return;
		    }

			// Remove Unwanted Characters From Message Body
			value = value.Replace("\uFEFF", string.Empty);
			value = value.Replace("\uFFF9", string.Empty);
			value = value.Replace("\uFFFA", string.Empty);
			value = value.Replace("\uFFFB", string.Empty);
			value = value.Replace("\uFFFC", string.Empty);
			value = value.Replace("\uFFFD", string.Empty);
			value = value.Replace("\uFFFE", string.Empty);
			value = value.Replace("\uFFFF", string.Empty);
		}
	    #endregion
    }
}
