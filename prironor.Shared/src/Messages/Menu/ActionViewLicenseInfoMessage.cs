namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the view license info command.
/// </summary>
public class ActionViewLicenseInfoMessage
{
	public ActionViewLicenseInfoMessage()
	{
	}
}
