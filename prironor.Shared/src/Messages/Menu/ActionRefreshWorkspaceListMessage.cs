namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the refresh workspace list command.
/// </summary>
public class ActionRefreshWorkspaceListMessage
{
	public ActionRefreshWorkspaceListMessage()
	{
	}
}
