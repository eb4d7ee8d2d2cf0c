namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the email send command.
/// </summary>
public class ActionEmailSendMessage
{
	public ActionEmailSendMessage()
	{
	}
}
