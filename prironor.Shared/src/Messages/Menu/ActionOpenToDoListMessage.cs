namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open to-do list command.
/// </summary>
public class ActionOpenToDoListMessage
{
	public ActionOpenToDoListMessage()
	{
	}
}
