namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the choose previews command.
/// </summary>
public class ActionChoosePreviewsMessage
{
	public ActionChoosePreviewsMessage()
	{
	}
}
