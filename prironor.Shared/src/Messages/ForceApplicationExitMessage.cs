namespace prironor.Shared.Messages;

/// <summary>
/// Asks the application to exit without further prompts.
/// </summary>
public class ForceApplicationExitMessage
{
	public ForceApplicationExitMessage()
	{
	}
}
