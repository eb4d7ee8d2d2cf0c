namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the insert field command.
/// </summary>
public class ActionInsertFieldMessage
{
	public ActionInsertFieldMessage()
	{
	}
}
