namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the email view queue command.
/// </summary>
public class ActionEmailViewQueue
{
	public ActionEmailViewQueue()
	{
	}
}
