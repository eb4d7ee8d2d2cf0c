/*
 * Carries no data; receivers act on the message type alone.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages.Menu;

public class CloseWorkspaceMessage 
{
	public CloseWorkspaceMessage()
	{
	}
}
