namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the print record command.
/// </summary>
public class ActionPrintRecordMessage
{
	public ActionPrintRecordMessage()
	{
	}
}
