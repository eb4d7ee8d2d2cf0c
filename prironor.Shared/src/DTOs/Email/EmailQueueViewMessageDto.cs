/*
 * Lists the messages of one queue in the viewer. They are read through the same get procedure and
 * parameters as EmailQueueMsgDto, but saved through sp_SYS_ModifyEmailQueueViewMessage. Every
 * column except the key carries IgnoreOnUpdate, which leaves MessageId as the one mapped column
 * the modify procedure is not told to skip. Members with Browsable(false) stay out of the grid,
 * and the rest show under their DisplayName headers.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// One message of an e-mail queue as listed in the queue viewer: its recipient and status.
    /// Deleting a record removes the message from the queue.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetEmailQueueMessages", "pvEmail_Queue_Id", "pvIncludeSent")]
    [StoredProcedureUpdate("sp_SYS_ModifyEmailQueueViewMessage")]
    public class EmailQueueViewMessageDto : DtoBase
    {
        private int _messageId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int MessageId
        {
            get => _messageId;
            set => SetValue(ref _messageId, value, nameof(MessageId));
        }

        private int _recipientRecordId;
        /// <summary>
        /// Maps the same to_record_id column as EmailQueueMsgDto.ToRecordId, but without the
        /// ZeroIntIsNull flag.
        /// </summary>
        [DbColumn("to_record_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int RecipientRecordId
        {
            get => _recipientRecordId;
            set => SetValue(ref _recipientRecordId, value, nameof(RecipientRecordId));
        }

        private string _recipient;
        [DbColumn("to_name", IgnoreOnUpdate = true)]
        [DisplayName("Recipient")]
        public string Recipient
        {
            get => _recipient;
            set => SetValue(ref _recipient, value, nameof(Recipient));
        }

        private string _recipientEmail;
        /// <summary>
        /// Shows the to_address_list column; the Cc and Bcc lists are not mapped in this view.
        /// </summary>
        [DbColumn("to_address_list", IgnoreOnUpdate = true)]
        [DisplayName("E-mail")]
        public string RecipientEmail
        {
            get => _recipientEmail;
            set => SetValue(ref _recipientEmail, value, nameof(RecipientEmail));
        }

        private int _emailQueueStatusId;
        [DbColumn("email_queue_status_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int EmailQueueStatusId
        {
            get => _emailQueueStatusId;
            set => SetValue(ref _emailQueueStatusId, value, nameof(EmailQueueStatusId));
        }

        private string _emailQueueStatusName;
        [DbColumn("email_queue_status_name", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        public string EmailQueueStatusName
        {
            get => _emailQueueStatusName;
            set => SetValue(ref _emailQueueStatusName, value, nameof(EmailQueueStatusName));
        }

        private DateTime? _sentDate;
        /// <summary>
        /// Nullable, so rows with no sent date hold null here instead of a default DateTime.
        /// </summary>
        [DbColumn("sent_date", IgnoreOnUpdate = true)]
        [DisplayName("Sent")]
        public DateTime? SentDate
        {
            get => _sentDate;
            set => SetValue(ref _sentDate, value, nameof(SentDate));
        }
    }
}
