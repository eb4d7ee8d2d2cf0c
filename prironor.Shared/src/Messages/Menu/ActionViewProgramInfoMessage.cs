namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the view program info command.
/// </summary>
public class ActionViewProgramInfoMessage
{
	public ActionViewProgramInfoMessage()
	{
	}
}
