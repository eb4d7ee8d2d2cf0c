namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the change password command.
/// </summary>
public class ActionChangePasswordMessage
{
	public ActionChangePasswordMessage()
	{
	}
}
