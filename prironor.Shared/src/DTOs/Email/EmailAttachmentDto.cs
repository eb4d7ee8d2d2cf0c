/*
 * Holds one attachment row of a queued email: its key, the owning queue id, the file name and a
 * content id. The class attributes name a procedure that fetches many rows by the pvEmail_Queue_Id
 * parameter and another that writes changes. EmailQueueDto's single-row fetch takes the same
 * parameter name. Each setter passes its own property name to DtoBase.SetValue.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.Data;

namespace prironor.Shared.DTOs.Email
{
	[StoredProcedureGetMultiple("sp_SYS_GetEmailQueueAttachments", "pvEmail_Queue_Id")]
	[StoredProcedureUpdate("sp_SYS_ModifyEmailQueueAtt")]
	// ReSharper disable once ClassNeverInstantiated.Global
	public class EmailAttachmentDto : DtoBase
    {
		#region Fields
		private int _attachmentId;
		private int _emailQueueId;
		private string _fileName;
	    private string _attachmentContentId;
		#endregion

		#region Properties
        /// <summary>
        /// Marked IsKey and hidden from property browsers by Browsable(false), as are the queue id
        /// and the content id.
        /// </summary>
        [DbColumn("id", null, "AttachmentId", IsKey = true)]
        [Browsable(false)]
        public int AttachmentId
        {
            get { return _attachmentId; }
            set { SetValue(ref _attachmentId, value, "AttachmentId"); }
        }

        [DbColumn("email_queue_id", null, "EmailQueueId")]
        [Browsable(false)]
        public int EmailQueueId
        {
            get { return _emailQueueId; }
            set { SetValue(ref _emailQueueId, value, "EmailQueueId"); }
        }

        /// <summary>
        /// FileName is the only property left visible: it is sized automatically in grids and
        /// limited to 255 characters.
        /// </summary>
        [GridColumnWidthAuto]
        [DbColumn("file_name", null, "FileName")]
        [DisplayName("FileName")]
        [MaxLength(255)]
        public string FileName
        {
            get { return _fileName; }
            set { SetValue(ref _fileName, value, "FileName"); }
        }

	    [MaxLength(255)]
		[DbColumn("content_id", null, "AttachmentContentId")]
		[Browsable(false)]
	    public string AttachmentContentId
	    {
		    get => _attachmentContentId;
		    set => SetValue(ref _attachmentContentId, value, "AttachmentContentId");
	    }

		#endregion
	}
}
