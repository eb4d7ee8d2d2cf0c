namespace prironor.Shared.Messages;

/// <summary>
/// Carries the number of records in the document record list.
/// </summary>
public class DocumentRecordCountChangedMessage
{
	#region Constructor(s)

	public DocumentRecordCountChangedMessage(int recordCount)
	{
		RecordCount = recordCount;
	}

	#endregion

	#region Properties

	public int RecordCount { get; }

	#endregion
}
