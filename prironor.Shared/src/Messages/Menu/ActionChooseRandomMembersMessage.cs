namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the choose random members command.
/// </summary>
public class ActionChooseRandomMembersMessage
{
	public ActionChooseRandomMembersMessage()
	{
	}
}
