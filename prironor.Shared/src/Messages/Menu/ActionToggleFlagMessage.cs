namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the toggle flag command.
/// </summary>
public class ActionToggleFlagMessage
{
	public ActionToggleFlagMessage()
	{
	}
}
