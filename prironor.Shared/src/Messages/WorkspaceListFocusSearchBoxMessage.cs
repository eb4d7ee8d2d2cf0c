namespace prironor.Shared.Messages;

/// <summary>
/// Asks the workspace list to put the focus in its search box.
/// </summary>
public class WorkspaceListFocusSearchBoxMessage
{
	public WorkspaceListFocusSearchBoxMessage()
	{
	}
}
