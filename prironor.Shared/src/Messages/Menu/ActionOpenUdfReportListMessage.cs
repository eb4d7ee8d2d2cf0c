namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open UDF report list command.
/// </summary>
public class ActionOpenUdfReportListMessage
{
	public ActionOpenUdfReportListMessage()
	{
	}
}
