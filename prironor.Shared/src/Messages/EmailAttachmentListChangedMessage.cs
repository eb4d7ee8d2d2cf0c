using System.ComponentModel;
using prironor.Shared.DTOs.Email;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the attachment list that a loaded e-mail message put into the e-mail container.
/// </summary>
public class EmailAttachmentListChangedMessage
{
	#region Constructor(s)

	public EmailAttachmentListChangedMessage(BindingList<EmailAttachmentDto> attachmentList)
	{
		AttachmentList = attachmentList;
	}

	#endregion

	#region Properties

	public BindingList<EmailAttachmentDto> AttachmentList { get; }

	#endregion
}
