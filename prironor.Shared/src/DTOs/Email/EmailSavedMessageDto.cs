/*
 * Holds one saved email message that can be picked from a combo box by its description. It carries
 * the subject, attachment list, HTML and ANSI flags and the body as raw bytes, and it is listed
 * and saved through the two declared procedures. One extra property has no column mapping.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// The list procedure is declared with no parameter names, unlike the other list procedures in
    /// this folder.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetEmailSavedMessages")]
    [StoredProcedureUpdate("sp_LST_ModifyEmailSavedMessage")]
    public class EmailSavedMessageDto : DtoBase, IComboBoxIntDto
    {
        private int _bdataEmailId;
        private string _messageDescription;
        private string _subject;
        private string _attachmentList;
        private bool _isHtml;
        private bool _isAnsi;
        /// <summary>
        /// The body is kept as a byte array; how the bytes are encoded is not decided here, though
        /// IsHtml and IsAnsi sit beside it.
        /// </summary>
        private byte[] _blobData;
        private string _externalHtmlFile;

        //BdataEmailId (id)
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int BdataEmailId
        {
            get => _bdataEmailId;
            set => SetValue(ref _bdataEmailId, value);
        }

        //MessageDescription (msg_description)
        [DbColumn("msg_description")]
        [MaxLength(50)]
        [GridColumnWidthAuto]
        [DisplayName("Description")]
        public string MessageDescription
        {
            get => _messageDescription;
            set => SetValue(ref _messageDescription, value);
        }

        //Subject (subject)
        [DbColumn("subject")]
        [Browsable(false)]
        public string Subject
        {
            get => _subject;
            set => SetValue(ref _subject, value);
        }

        //AttachmentList (attachment_list)
        [DbColumn("attachment_list")]
        [Browsable(false)]
        public string AttachmentList
        {
            get => _attachmentList;
            set => SetValue(ref _attachmentList, value);
        }

        //IsHtml (html_ind)
        [DbColumn("html_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHtml
        {
            get => _isHtml;
            set => SetValue(ref _isHtml, value);
        }

        //IsAnsi (ansi_ind)
        [DbColumn("ansi_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsAnsi
        {
            get => _isAnsi;
            set => SetValue(ref _isAnsi, value);
        }

        //BlobData (msg_data)
        [DbColumn("msg_data")]
        [Browsable(false)]
        public byte[] BlobData
        {
            get => _blobData;
            // SetValue receives the array reference itself, so changing bytes inside the array
            // does not go through this setter.
            set => SetValue(ref _blobData, value);
        }

        /// <summary>
        /// Has no DbColumn attribute, so it is not one of the mapped columns and exists only on the
        /// object.
        /// </summary>
        public string ExternalHtmlFile
        {
            get => _externalHtmlFile;
            set => SetValue(ref _externalHtmlFile, value);
        }

        #region Combobox
        /// <summary>
        /// Combo box text is MessageDescription, capped at 50 characters, and the value is the key
        /// id.
        /// </summary>
        public string DisplayValueProperty { get => MessageDescription; set => MessageDescription = value; }
        public int DataValueProperty { get => BdataEmailId; set => BdataEmailId = value; }
        /// <summary>
        /// Not backed by any column, so it stays false unless a caller sets it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
