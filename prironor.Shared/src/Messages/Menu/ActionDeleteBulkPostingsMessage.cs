namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the delete bulk postings command.
/// </summary>
public class ActionDeleteBulkPostingsMessage
{
	public ActionDeleteBulkPostingsMessage()
	{
	}
}
