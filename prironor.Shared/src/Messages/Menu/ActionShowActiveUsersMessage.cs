namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the show active users command.
/// </summary>
public class ActionShowActiveUsersMessage
{
	public ActionShowActiveUsersMessage()
	{
	}
}
