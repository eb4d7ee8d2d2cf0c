namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the reload report command.
/// </summary>
public class ActionReloadReportMessage
{
	public ActionReloadReportMessage()
	{
	}
}
