namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the add record command.
/// </summary>
public class ActionAddRecordMessage
{
	public ActionAddRecordMessage()
	{
	}
}
