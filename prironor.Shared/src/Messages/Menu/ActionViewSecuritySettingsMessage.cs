namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the view security settings command.
/// </summary>
public class ActionViewSecuritySettingsMessage
{
	public ActionViewSecuritySettingsMessage()
	{
	}
}
