namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the e-mail field list has closed.
/// </summary>
public class EmailFieldListClosedMessage
{
	public EmailFieldListClosedMessage()
	{
	}
}
