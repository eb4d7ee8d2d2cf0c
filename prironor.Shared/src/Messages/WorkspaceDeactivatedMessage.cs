using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the workspace that was deactivated.
/// </summary>
public class WorkspaceDeactivatedMessage
{
	#region Constructor(s)

	public WorkspaceDeactivatedMessage(IWorkspace workspace)
	{
		Workspace = workspace;
	}

	#endregion

	#region Properties

	public IWorkspace Workspace { get; }

	#endregion
}
