namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open server utility command.
/// </summary>
public class ActionOpenServerUtilityMessage
{
	public ActionOpenServerUtilityMessage()
	{
	}
}
