namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the maintain views command.
/// </summary>
public class ActionMaintainViewsMessage
{
	public ActionMaintainViewsMessage()
	{
	}
}
