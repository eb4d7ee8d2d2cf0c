namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the search list command.
/// </summary>
public class ActionSearchListMessage
{
	public ActionSearchListMessage()
	{
	}
}
