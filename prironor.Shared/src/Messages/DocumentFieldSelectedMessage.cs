using prironor.Shared.DTOs.Documents;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the document field chosen from the field list, to be inserted.
/// </summary>
public class DocumentFieldSelectedMessage
{
	#region Constructor(s)

	public DocumentFieldSelectedMessage(DocumentFieldDto selectedField)
	{
		SelectedField = selectedField;
	}

	#endregion

	#region Properties

	public DocumentFieldDto SelectedField { get; }

	#endregion
}
