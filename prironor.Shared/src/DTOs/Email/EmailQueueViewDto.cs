/*
 * Lists e-mail queues for the queue viewer. They are read with no parameters and, with no update
 * procedure on the class, are never written back. Id members carry Browsable(false) and stay out
 * of the grid, while the others carry DisplayName headers. Status appears twice: as an id for code
 * and as a name for display.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// One e-mail queue as listed in the queue viewer, with its status and message counts.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetEmailQueues")]
    public class EmailQueueViewDto : DtoBase
    {
        private int _queueId;
        /// <summary>
        /// Hidden from the grid but kept as the key; it is the value that matches the
        /// pvEmail_Queue_Id parameter of the message list procedure.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int QueueId
        {
            get => _queueId;
            set => SetValue(ref _queueId, value, nameof(QueueId));
        }

        /// <summary>
        /// Sort order 1 descending makes this the first grid sort key: a later queue date is listed
        /// above an earlier one.
        /// </summary>
        private DateTime _queueDate;
        [DbColumn("queue_date")]
        [DisplayName("Queued")]
        [GridColumnSort(1, isDescending: true)]
        public DateTime QueueDate
        {
            get => _queueDate;
            set => SetValue(ref _queueDate, value, nameof(QueueDate));
        }

        private string _subject;
        [DbColumn("subject")]
        [DisplayName("Subject")]
        public string Subject
        {
            get => _subject;
            set => SetValue(ref _subject, value, nameof(Subject));
        }

        private string _sentByName;
        [DbColumn("sent_by_name")]
        [DisplayName("Sent By")]
        public string SentByName
        {
            get => _sentByName;
            set => SetValue(ref _sentByName, value, nameof(SentByName));
        }

        private int _emailQueueStatusId;
        [DbColumn("email_queue_status_id")]
        [Browsable(false)]
        public int EmailQueueStatusId
        {
            get => _emailQueueStatusId;
            set => SetValue(ref _emailQueueStatusId, value, nameof(EmailQueueStatusId));
        }

        private string _emailQueueStatusName;
        [DbColumn("email_queue_status_name")]
        [DisplayName("Status")]
        public string EmailQueueStatusName
        {
            get => _emailQueueStatusName;
            set => SetValue(ref _emailQueueStatusName, value, nameof(EmailQueueStatusName));
        }

        /// <summary>
        /// Read as its own column, not counted from message rows in this class.
        /// </summary>
        private int _messageCount;
        [DbColumn("message_count")]
        [DisplayName("Messages")]
        public int MessageCount
        {
            get => _messageCount;
            set => SetValue(ref _messageCount, value, nameof(MessageCount));
        }

        /// <summary>
        /// Also read as a column; nothing here derives the unsent number. For example, a queue with
        /// MessageCount 10 and SentCount 7 leaves 3 to be worked out by the caller.
        /// </summary>
        private int _sentCount;
        [DbColumn("sent_count")]
        [DisplayName("Sent")]
        public int SentCount
        {
            get => _sentCount;
            set => SetValue(ref _sentCount, value, nameof(SentCount));
        }
    }
}
