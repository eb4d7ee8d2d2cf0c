namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the add document command.
/// </summary>
public class ActionAddDocumentMessage
{
	public ActionAddDocumentMessage()
	{
	}
}
