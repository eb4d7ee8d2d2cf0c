namespace prironor.Shared.Messages;

/// <summary>
/// Asks every open window to close.
/// </summary>
public class CloseAllWindowsMessage
{
	public CloseAllWindowsMessage()
	{
	}
}
