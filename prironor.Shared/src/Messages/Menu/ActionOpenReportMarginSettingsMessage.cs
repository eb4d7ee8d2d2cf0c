namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open report margin settings command.
/// </summary>
public class ActionOpenReportMarginSettingsMessage
{
	public ActionOpenReportMarginSettingsMessage()
	{
	}
}
