namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the email remove address command.
/// </summary>
public class ActionEmailRemoveAddressMessage
{
	public ActionEmailRemoveAddressMessage()
	{
	}
}
