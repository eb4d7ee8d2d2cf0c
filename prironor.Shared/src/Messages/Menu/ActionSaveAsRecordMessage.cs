namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the save as record command.
/// </summary>
public class ActionSaveAsRecordMessage
{
	public ActionSaveAsRecordMessage()
	{
	}
}
