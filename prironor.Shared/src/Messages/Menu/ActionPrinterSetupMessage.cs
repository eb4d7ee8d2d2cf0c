namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the printer setup command.
/// </summary>
public class ActionPrinterSetupMessage
{
	public ActionPrinterSetupMessage()
	{
	}
}
