namespace prironor.Shared.Messages;

/// <summary>
/// Asks for the ribbon bar to be disabled.
/// </summary>
public class DisableRibbonBarMessage
{
	public DisableRibbonBarMessage()
	{
	}
}
