/*
 * Carries one queued e-mail message. It is read per queue through a get procedure that takes a
 * queue id and an include-sent flag, and it is written back through its own modify procedure. Each
 * row holds the recipient's record id and name, the To, Cc and Bcc address lists, the merged
 * message body and the sent date. The same get procedure also fills EmailQueueViewMessageDto,
 * which maps a subset of these columns under other names and saves through a different procedure.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// One message put into an e-mail queue: its recipients and the merged message text.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetEmailQueueMessages", "pvEmail_Queue_Id", "pvIncludeSent")]
    [StoredProcedureUpdate("sp_SYS_ModifyEmailQueueMessage")]
    public class EmailQueueMsgDto : DtoBase
    {
        private int _messageId;
        [DbColumn("id", IsKey = true)]
        public int MessageId
        {
            get => _messageId;
            set => SetValue(ref _messageId, value, nameof(MessageId));
        }

        private int _queueId;
        [DbColumn("email_queue_id")]
        public int QueueId
        {
            get => _queueId;
            set => SetValue(ref _queueId, value, nameof(QueueId));
        }

        private int _toRecordId;
        /// <summary>
        /// This is flagged ZeroIntIsNull, unlike QueueId. A new instance holds 0 here until a
        /// recipient record id is set.
        /// </summary>
        [DbColumn("to_record_id", ZeroIntIsNull = true)]
        public int ToRecordId
        {
            get => _toRecordId;
            set => SetValue(ref _toRecordId, value, nameof(ToRecordId));
        }

        private string _toName;
        [DbColumn("to_name")]
        public string ToName
        {
            get => _toName;
            set => SetValue(ref _toName, value, nameof(ToName));
        }

        private string _toAddressList;
        [DbColumn("to_address_list")]
        public string ToAddressList
        {
            get => _toAddressList;
            set => SetValue(ref _toAddressList, value, nameof(ToAddressList));
        }

        private string _ccAddressList;
        [DbColumn("cc_address_list")]
        public string CcAddressList
        {
            get => _ccAddressList;
            set => SetValue(ref _ccAddressList, value, nameof(CcAddressList));
        }

        private string _bccAddressList;
        [DbColumn("bcc_address_list")]
        public string BccAddressList
        {
            get => _bccAddressList;
            set => SetValue(ref _bccAddressList, value, nameof(BccAddressList));
        }

        private string _message;
        [DbColumn("message")]
        public string Message
        {
            get => _message;
            set => SetValue(ref _message, value, nameof(Message));
        }

        /// <summary>
        /// Nullable, so a message without a sent date holds null rather than a default DateTime.
        /// </summary>
        private DateTime? _sentDate;
        [DbColumn("sent_date")]
        public DateTime? SentDate
        {
            get => _sentDate;
            set => SetValue(ref _sentDate, value, nameof(SentDate));
        }
    }
}
