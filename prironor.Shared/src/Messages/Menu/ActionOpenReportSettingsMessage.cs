namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open report settings command.
/// </summary>
public class ActionOpenReportSettingsMessage
{
	public ActionOpenReportSettingsMessage()
	{
	}
}
