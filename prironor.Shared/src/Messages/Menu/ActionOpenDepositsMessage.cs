namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the open deposits command.
/// </summary>
public class ActionOpenDepositsMessage
{
	public ActionOpenDepositsMessage()
	{
	}
}
