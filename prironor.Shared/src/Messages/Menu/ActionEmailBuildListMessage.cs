namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the email build list command.
/// </summary>
public class ActionEmailBuildListMessage
{
	public ActionEmailBuildListMessage()
	{
	}
}
