/*
 * Holds one message queue entry, read in bulk by sp_SYS_GetMessageQueue with parameters for a list
 * of message type ids and a date threshold, and written back through sp_SYS_ModifyMessageQueue.
 * The id column is the key.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    [StoredProcedureGetMultiple("sp_SYS_GetMessageQueue", "pvMessageTypeIdList", "pvDateThreshold")]
    [StoredProcedureUpdate("sp_SYS_ModifyMessageQueue")]
    public class MessageQueueDto : DtoBase
    {
        #region Backing Fields

        private int _messageQueueId;

        private int _messageTypeId;

        private string _messageKey;

        private DateTime _messageDate;

        #endregion

        #region Public Properties

        [DbColumn("id", null, nameof(MessageQueueId), IsKey = true)]
        public int MessageQueueId
        {
            get => _messageQueueId;
            set => SetValue(ref _messageQueueId, value);
        }

        [DbColumn("message_type_id", null, nameof(MessageTypeId))]
        public int MessageTypeId
        {
            get => _messageTypeId;
            set => SetValue(ref _messageTypeId, value);
        }

        [DbColumn("message_key", null, nameof(MessageKey))]
        public string MessageKey
        {
            get => _messageKey;
            set => SetValue(ref _messageKey, value);
        }

        /// <summary>
        /// A non-nullable DateTime, so an entry that was never given a date reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DbColumn("message_date", null, nameof(MessageDate))]
        public DateTime MessageDate
        {
            get => _messageDate;
            set => SetValue(ref _messageDate, value);
        }
        #endregion
    }
}
