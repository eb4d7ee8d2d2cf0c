/*
 * Carries the parts needed to reopen a sent message: subject, body, priority, profile, and its
 * attachments as one string. It is fetched as a single row by the pvSent_Email_Id parameter and
 * names no update procedure. Every property is hidden from property browsers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
namespace prironor.Shared.DTOs.Email
{
	[StoredProcedureGetSingle("sp_SYS_GetSentMailMessageReload", "pvSent_Email_Id")]
    public class SentMailReloadDto : DtoBase
    {
		#region Fields
		private int _sentEmailId;
		private string _subject;
		private string _message;
		private int _priorityId;
		private int _profileId;
		private string _attachmentList;
		#endregion

		#region Properties
		/// <summary>
		/// The key is sent_email_id, the same column name EmailLogDto uses for its SentEmailId.
		/// </summary>
		[DbColumn("sent_email_id", null, "SentEmailId", IsKey = true)]
		[Browsable(false)]
		public int SentEmailId
		{
			get { return _sentEmailId; }
			set { SetValue(ref _sentEmailId, value, "SentEmailId"); }
		}

		[DbColumn("subject", null, "Subject")]
		[Browsable(false)]
		public string Subject
		{
			get { return _subject; }
			set { SetValue(ref _subject, value, "Subject"); }
		}

		[DbColumn("message", null, "Message")]
		[Browsable(false)]
		public string Message
		{
			get { return _message; }
			set { SetValue(ref _message, value, "Message"); }
		}

		[DbColumn("priority_id", null, "PriorityId")]
		[Browsable(false)]
		public int PriorityId
		{
			get { return _priorityId; }
			set { SetValue(ref _priorityId, value, "PriorityId"); }
		}

		[DbColumn("profile_id", null, "ProfileId")]
		[Browsable(false)]
		public int ProfileId
		{
			get { return _profileId; }
			set { SetValue(ref _profileId, value, "ProfileId"); }
		}

		/// <summary>
		/// All attachments arrive in one string column, and this class does not split it into
		/// separate entries.
		/// </summary>
		[DbColumn("attachment_list", null, "AttachmentList")]
		[Browsable(false)]
		public string AttachmentList
		{
			get { return _attachmentList; }
			set { SetValue(ref _attachmentList, value, "AttachmentList"); }
		}
		#endregion
	}
}
