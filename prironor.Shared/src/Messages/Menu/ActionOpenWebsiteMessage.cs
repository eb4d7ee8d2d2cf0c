namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open website command.
/// </summary>
public class ActionOpenWebsiteMessage
{
	public ActionOpenWebsiteMessage()
	{
	}
}
