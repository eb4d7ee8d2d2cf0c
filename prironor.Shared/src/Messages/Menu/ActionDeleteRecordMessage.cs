namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the delete record command.
/// </summary>
public class ActionDeleteRecordMessage
{
	public ActionDeleteRecordMessage()
	{
	}
}
