namespace prironor.Shared.Messages;

/// <summary>
/// Asks the application to restart.
/// </summary>
public class ForceApplicationRestartMessage
{
	public ForceApplicationRestartMessage()
	{
	}
}
