namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open report command.
/// </summary>
public class ActionOpenReportMessage
{
	public ActionOpenReportMessage()
	{
	}
}
