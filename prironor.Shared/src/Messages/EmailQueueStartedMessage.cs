namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the e-mail queue starts sending.
/// </summary>
public class EmailQueueStartedMessage
{
	public EmailQueueStartedMessage()
	{
	}
}
