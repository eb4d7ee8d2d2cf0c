/*
 * Passes the workspace button info to the shared base and adds nothing else.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages.Menu;

public class OpenWorkspaceMessage : WorkspaceButtonMessageBase
{
	public OpenWorkspaceMessage(IWorkspaceButtonInfo info) : base(info)
	{
	}
}
