namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the maintain preferences command.
/// </summary>
public class ActionMaintainPreferencesMessage
{
	public ActionMaintainPreferencesMessage()
	{
	}
}
