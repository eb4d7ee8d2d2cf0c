namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open current attendance command.
/// </summary>
public class ActionOpenCurrentAttendanceMessage
{
	public ActionOpenCurrentAttendanceMessage()
	{
	}
}
