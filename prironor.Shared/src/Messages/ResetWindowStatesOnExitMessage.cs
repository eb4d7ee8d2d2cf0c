namespace prironor.Shared.Messages;

/// <summary>
/// Asks for the saved window states to be reset when the application exits.
/// </summary>
public class ResetWindowStatesOnExitMessage
{
	public ResetWindowStatesOnExitMessage()
	{
	}
}
