using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the workspace that was activated.
/// </summary>
public class WorkspaceActivatedMessage
{
	#region Constructor(s)

	public WorkspaceActivatedMessage(IWorkspace workspacView)
	{
		WorkspacView = workspacView;
	}

	#endregion

	#region Properties

	public IWorkspace WorkspacView { get; }

	#endregion
}
