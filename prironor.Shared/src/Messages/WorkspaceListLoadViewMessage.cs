using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the workspace type as token to load a view into that workspace list, and whether to run its automatic query.
/// </summary>
public class WorkspaceListLoadViewMessage
{
	#region Constructor(s)

	public WorkspaceListLoadViewMessage(ViewDto viewToLoad, bool applyAutoQuery)
	{
		ViewToLoad = viewToLoad;
		ApplyAutoQuery = applyAutoQuery;
	}

	#endregion

	#region Properties

	public ViewDto ViewToLoad { get; }

	public bool ApplyAutoQuery { get; }

	#endregion
}
