namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the view locked records command.
/// </summary>
public class ActionViewLockedRecordsMessage
{
	public ActionViewLockedRecordsMessage()
	{
	}
}
