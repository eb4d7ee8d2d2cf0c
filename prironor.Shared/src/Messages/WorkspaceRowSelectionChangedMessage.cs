namespace prironor.Shared.Messages;

/// <summary>
/// Carries the number of rows now selected in a workspace list.
/// </summary>
public class WorkspaceRowSelectionChangedMessage
{
	#region Constructor(s)

	public WorkspaceRowSelectionChangedMessage(int selectedRecordCount)
	{
		SelectedRecordCount = selectedRecordCount;
	}

	#endregion

	#region Properties

	public int SelectedRecordCount { get; }

	#endregion
}
