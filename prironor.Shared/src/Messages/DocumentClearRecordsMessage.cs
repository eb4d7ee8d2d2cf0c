namespace prironor.Shared.Messages;

/// <summary>
/// Asks the document record list to empty itself.
/// </summary>
public class DocumentClearRecordsMessage
{
	public DocumentClearRecordsMessage()
	{
	}
}
