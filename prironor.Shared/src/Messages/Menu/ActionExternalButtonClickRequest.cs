namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for a click on an external button.
/// </summary>
public class ActionExternalButtonClickRequest
{
	public ActionExternalButtonClickRequest()
	{
	}
}
