using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the workspace that was activated.
/// </summary>
public class WorkspaceActivatedMessage
{
	#region Constructor(s)

	public WorkspaceActivatedMessage(IWorkspace workspace)
	{
		Workspace = workspace;
	}

	#endregion

	#region Properties

	public IWorkspace Workspace { get; }

	#endregion
}
