namespace prironor.Shared.Messages;

/// <summary>
/// Asks the preview panes to reload.
/// </summary>
public class ReloadPreviewsMessage
{
	public ReloadPreviewsMessage()
	{
	}
}
