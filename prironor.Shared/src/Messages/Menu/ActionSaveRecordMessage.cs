namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the save record command.
/// </summary>
public class ActionSaveRecordMessage
{
	public ActionSaveRecordMessage()
	{
	}
}
