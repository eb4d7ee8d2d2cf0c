namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the e-mail queue has finished sending.
/// </summary>
public class EmailQueueFinishedMessage
{
	public EmailQueueFinishedMessage()
	{
	}
}
