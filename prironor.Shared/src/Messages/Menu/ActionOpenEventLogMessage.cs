namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open event log command.
/// </summary>
public class ActionOpenEventLogMessage
{
	public ActionOpenEventLogMessage()
	{
	}
}
