/*
 * Describes one recipient of a sent email: name, address, owning email id, record id and a flag
 * id. The type is listed per email through pvSent_Email_Id. No update procedure is declared, so
 * only the list procedure is named for it. Name and address are the only grid columns, with fixed
 * widths.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// The single parameter filters recipients by SentEmailId.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetSentMailRecipientList", new string[] {"pvSent_Email_Id"})]
    public class SentMailRecipientDto : DtoBase
    {
        private int _recipientId;
        private string _sentToName;
        private string _sentToAddress;
        private int _sentEmailId;
        private int _recordId;
        private int _emailFlagId;

        //RecipientId (id)
        [DbColumn("id", IsKey = true)]
        public int RecipientId
        {
            get => _recipientId;
            set => SetValue(ref _recipientId, value);
        }

        //SentToName (Name)
        [DbColumn("sent_name")]
        [DisplayName("Name")]
        [GridColumnWidth(140)]
        [MaxLength(100)]
        public string SentToName
        {
            get => _sentToName;
            set => SetValue(ref _sentToName, value);
        }

        //SentToAddress (Email)
        [DbColumn("sent_addr")]
        [DisplayName("Email")]
        [GridColumnWidth(150)]
        [MaxLength(250)]
        public string SentToAddress
        {
            get => _sentToAddress;
            set => SetValue(ref _sentToAddress, value);
        }

        //SentEmailId (sent_email_id)
        [DbColumn("sent_email_id")]
        [Browsable(false)]
        public int SentEmailId
        {
            get => _sentEmailId;
            set => SetValue(ref _sentEmailId, value);
        }

        //RecordId (record_id)
        [DbColumn("record_id")]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        //EmailFlagId (email_flag_id)
        [DbColumn("email_flag_id")]
        [Browsable(false)]
        public int EmailFlagId
        {
            get => _emailFlagId;
            set => SetValue(ref _emailFlagId, value);
        }
    }
}
