namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the search in report command.
/// </summary>
public class ActionSearchInReportMessage
{
	public ActionSearchInReportMessage()
	{
	}
}
