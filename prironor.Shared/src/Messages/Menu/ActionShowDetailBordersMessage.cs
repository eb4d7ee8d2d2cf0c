namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the show detail borders command.
/// </summary>
public class ActionShowDetailBordersMessage
{
	public ActionShowDetailBordersMessage()
	{
	}
}
