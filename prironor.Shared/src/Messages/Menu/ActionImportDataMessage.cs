namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the import data command.
/// </summary>
public class ActionImportDataMessage
{
	public ActionImportDataMessage()
	{
	}
}
