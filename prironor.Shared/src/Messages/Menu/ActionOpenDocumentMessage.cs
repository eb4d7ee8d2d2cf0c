namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that opens a document; IsExternalFile is set for a file outside the database.
/// </summary>
public class ActionOpenDocumentMessage
{
	#region Constructor(s)

	public ActionOpenDocumentMessage(bool isExternalFile)
	{
		IsExternalFile = isExternalFile;
	}

	#endregion

	#region Properties

	public bool IsExternalFile { get; }

	#endregion
}
