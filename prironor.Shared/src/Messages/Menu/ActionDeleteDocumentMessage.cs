namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the delete document command.
/// </summary>
public class ActionDeleteDocumentMessage
{
	public ActionDeleteDocumentMessage()
	{
	}
}
