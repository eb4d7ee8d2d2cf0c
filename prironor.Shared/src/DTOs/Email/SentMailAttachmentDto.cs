/*
 * Describes one attachment of a sent email, linked to that email by SentEmailId. The type is
 * listed per email through the pvSent_Email_Id parameter and saved through its own update
 * procedure. Only the name is visible in a grid, with auto width.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureUpdate("sp_SYS_ModifySentMailAttachment")]
    [StoredProcedureGetMultiple("sp_SYS_GetSentMailAttachmentList", new string[] {"pvSent_Email_Id"})]
    public class SentMailAttachmentDto : DtoBase
    {
        private int _attachmentId;
        private string _attachmentName;
        private int _sentEmailId;
        private string _attachmentContentId;

        //AttachmentId (id)
        [DbColumn("id", IsKey = true)]
        public int AttachmentId
        {
            get => _attachmentId;
            set => SetValue(ref _attachmentId, value);
        }

        //AttachmentName (att_name)
        [DbColumn("att_name")]
        [DisplayName("Attachment Name")]
        [GridColumnWidthAuto]
        [MaxLength(255)]
        public string AttachmentName
        {
            get => _attachmentName;
            set => SetValue(ref _attachmentName, value);
        }

        //SentEmailId (sent_email_id)
        [DbColumn("sent_email_id")]
        [Browsable(false)]
        public int SentEmailId
        {
            get => _sentEmailId;
            set => SetValue(ref _sentEmailId, value);
        }

        //AttachmentContentId (att_content_id)
        [DbColumn("att_content_id")]
        [Browsable(false)]
        public string AttachmentContentId
        {
            get => _attachmentContentId;
            set => SetValue(ref _attachmentContentId, value);
        }
    }
}
