namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the maintain system lists command.
/// </summary>
public class ActionMaintainSystemListsMessage
{
	public ActionMaintainSystemListsMessage()
	{
	}
}
