namespace prironor.Shared.Messages;

/// <summary>
/// Carries the number of e-mail attachments now listed.
/// </summary>
public class EmailAttachmentCountChangedMessage
{
	#region Constructor(s)

	public EmailAttachmentCountChangedMessage(int count)
	{
		Count = count;
	}

	#endregion

	#region Properties

	public int Count { get; }

	#endregion
}
