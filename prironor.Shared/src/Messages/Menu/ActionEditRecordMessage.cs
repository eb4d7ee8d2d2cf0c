namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the edit record command.
/// </summary>
public class ActionEditRecordMessage
{
	public ActionEditRecordMessage()
	{
	}
}
