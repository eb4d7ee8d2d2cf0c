using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the workspace that was deactivated.
/// </summary>
public class WorkspaceDeactivatedMessage
{
	#region Constructor(s)

	public WorkspaceDeactivatedMessage(IWorkspace workspacView)
	{
		WorkspacView = workspacView;
	}

	#endregion

	#region Properties

	public IWorkspace WorkspacView { get; }

	#endregion
}
