/*
 * Carries no data; receivers act on the message type alone.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Messages.Menu;

public class ExitApplicationMessage 
{
	public ExitApplicationMessage()
	{
	}
}
