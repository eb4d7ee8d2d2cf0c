using prironor.Shared.DTOs.Documents;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the document that became current, or null when no document is open.
/// </summary>
public class DocumentCurrentChangedMessage
{
	#region Constructor(s)

	public DocumentCurrentChangedMessage(DocumentDto currentDocument)
	{
		CurrentDocument = currentDocument;
	}

	#endregion

	#region Properties

	public DocumentDto CurrentDocument { get; }

	#endregion
}
