namespace prironor.Shared.Messages;

/// <summary>
/// Asks for the ribbon bar to be enabled.
/// </summary>
public class EnableRibbonBarMessage
{
	public EnableRibbonBarMessage()
	{
	}
}
