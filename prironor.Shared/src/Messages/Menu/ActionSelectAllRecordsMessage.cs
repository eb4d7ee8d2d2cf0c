namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the select all records command.
/// </summary>
public class ActionSelectAllRecordsMessage
{
	public ActionSelectAllRecordsMessage()
	{
	}
}
