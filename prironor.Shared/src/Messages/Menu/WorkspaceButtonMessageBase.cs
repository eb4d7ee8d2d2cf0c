/*
 * Abstract base for menu messages that carry a button's IWorkspaceButtonInfo, which is set once at
 * construction.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages.Menu;

public abstract class WorkspaceButtonMessageBase
{
	protected WorkspaceButtonMessageBase(IWorkspaceButtonInfo info)
	{
		ButtonInfo = info;
	}

	public IWorkspaceButtonInfo ButtonInfo { get; }
}
