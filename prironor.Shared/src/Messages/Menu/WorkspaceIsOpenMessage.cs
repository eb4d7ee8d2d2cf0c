using prironor.Enum;

namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Tells which type of workspace is open.
/// </summary>
public class WorkspaceIsOpenMessage
{
	#region Constructor(s)

	public WorkspaceIsOpenMessage(WorkspaceTypeEnum workspaceType)
	{
		WorkspaceType = workspaceType;
	}

	#endregion

	#region Properties

	public WorkspaceTypeEnum WorkspaceType { get; }

	#endregion
}
