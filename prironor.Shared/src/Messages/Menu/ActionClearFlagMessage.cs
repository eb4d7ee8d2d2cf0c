namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the clear flag command.
/// </summary>
public class ActionClearFlagMessage
{
	public ActionClearFlagMessage()
	{
	}
}
