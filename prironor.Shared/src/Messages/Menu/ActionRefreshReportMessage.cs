namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the refresh report command.
/// </summary>
public class ActionRefreshReportMessage
{
	public ActionRefreshReportMessage()
	{
	}
}
