/*
 * Stores one sent message: workspace type, priority, sender profile and user, subject, body, send
 * time, an embedded-fields indicator and an email type. The class names only an update procedure.
 * SentMailReloadDto reads sent messages back through a separate procedure keyed by
 * pvSent_Email_Id. Subject is the only property not hidden from property browsers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
	[StoredProcedureUpdate("sp_SYS_ModifySentMail")]
    public class SentMailDto : DtoBase
    {
		#region Fields
		private int _sentMailId;
		private int _workspaceTypeId;
		private int _priorityId;
		private int _profileId;
		private string _subject;
		private string _message;
		private System.DateTime _sentDate;
		private bool _isEmbeddedFields;
		private int _emailTypeId;
		private int _sentByUserId;
		#endregion

		#region Properties
		[DbColumn("id", null, "SentMailId", IsKey = true)]
		[Browsable(false)]
		public int SentMailId
		{
			get { return _sentMailId; }
			set { SetValue(ref _sentMailId, value, "SentMailId"); }
		}

		[DbColumn("workspace_type_id", null, "WorkspaceTypeId")]
		[Browsable(false)]
		public int WorkspaceTypeId
		{
			get { return _workspaceTypeId; }
			set { SetValue(ref _workspaceTypeId, value, "WorkspaceTypeId"); }
		}

		/// <summary>
		/// This column is named priority_id, while EmailQueueDto maps its priority to
		/// email_priority_id.
		/// </summary>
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

		[MaxLength(250)]
		[DbColumn("subject", null, "Subject")]
		public string Subject
		{
			get { return _subject; }
			set { SetValue(ref _subject, value, "Subject"); }
		}

		/// <summary>
		/// Unlike EmailQueueDto.RawMessage, this body setter does no character stripping and has no
		/// MaxLength.
		/// </summary>
		[DbColumn("message", null, "Message")]
		[Browsable(false)]
		public string Message
		{
			get { return _message; }
			set { SetValue(ref _message, value, "Message"); }
		}

		[DbColumn("sent_date", null, "SentDate")]
		[Browsable(false)]
		public System.DateTime SentDate
		{
			get { return _sentDate; }
			set { SetValue(ref _sentDate, value, "SentDate"); }
		}

		/// <summary>
		/// A bool with a string DbType and a DefaultValue of N, the same indicator style as
		/// default_ind and personalized_ind in the other email DTOs.
		/// </summary>
		[DbColumn("embed_ind", null, "IsEmbeddedFields", DbType = typeof(string), DefaultValue = "N")]
		[Browsable(false)]
		public bool IsEmbeddedFields
		{
			get { return _isEmbeddedFields; }
			set { SetValue(ref _isEmbeddedFields, value, "IsEmbeddedFields"); }
		}

		[DbColumn("email_type_id", null, "EmailTypeId")]
		[Browsable(false)]
		public int EmailTypeId
		{
			get { return _emailTypeId; }
			set { SetValue(ref _emailTypeId, value, "EmailTypeId"); }
		}

		[DbColumn("sent_by_user_id", null, "SentByUserId")]
		[Browsable(false)]
		public int SentByUserId
		{
			get { return _sentByUserId; }
			set { SetValue(ref _sentByUserId, value, "SentByUserId"); }
		}
		#endregion
	}
}
