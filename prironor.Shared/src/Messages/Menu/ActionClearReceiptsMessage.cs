namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the clear receipts command.
/// </summary>
public class ActionClearReceiptsMessage
{
	public ActionClearReceiptsMessage()
	{
	}
}
