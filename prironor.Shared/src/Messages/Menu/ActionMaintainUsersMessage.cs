namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the maintain users command.
/// </summary>
public class ActionMaintainUsersMessage
{
	public ActionMaintainUsersMessage()
	{
	}
}
