namespace prironor.Shared.Messages;

/// <summary>
/// Sent when the document field list has closed.
/// </summary>
public class DocumentFieldListClosedMessage
{
	public DocumentFieldListClosedMessage()
	{
	}
}
