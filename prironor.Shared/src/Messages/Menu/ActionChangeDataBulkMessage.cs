namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the change data bulk command.
/// </summary>
public class ActionChangeDataBulkMessage
{
	public ActionChangeDataBulkMessage()
	{
	}
}
