namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the copy record command.
/// </summary>
public class ActionCopyRecordMessage
{
	public ActionCopyRecordMessage()
	{
	}
}
