namespace prironor.Shared.Messages;

/// <summary>
/// Asks the shell to close any busy indicators still shown.
/// </summary>
public class ShellKillBusyMessages
{
	public ShellKillBusyMessages()
	{
	}
}
