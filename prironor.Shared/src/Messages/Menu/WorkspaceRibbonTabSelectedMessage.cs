namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Sent when a workspace ribbon tab is selected.
/// </summary>
public class WorkspaceRibbonTabSelectedMessage
{
	public WorkspaceRibbonTabSelectedMessage()
	{
	}
}
