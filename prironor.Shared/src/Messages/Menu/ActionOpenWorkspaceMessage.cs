namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that opens the workspace view exported under the given key.
/// </summary>
public class ActionOpenWorkspaceMessage
{
	#region Constructor(s)

	public ActionOpenWorkspaceMessage(string viewExportKey)
	{
		ViewExportKey = viewExportKey;
	}

	#endregion

	#region Properties

	public string ViewExportKey { get; }

	#endregion
}
