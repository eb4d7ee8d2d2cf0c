namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the document page setup command.
/// </summary>
public class ActionDocumentPageSetupMessage
{
	public ActionDocumentPageSetupMessage()
	{
	}
}
