namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the export list command.
/// </summary>
public class ActionExportListMessage
{
	public ActionExportListMessage()
	{
	}
}
