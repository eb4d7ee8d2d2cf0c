namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the display photo command.
/// </summary>
public class ActionDisplayPhotoMessage
{
	public ActionDisplayPhotoMessage()
	{
	}
}
