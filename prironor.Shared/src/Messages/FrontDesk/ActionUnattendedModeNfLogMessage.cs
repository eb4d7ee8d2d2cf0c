namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Menu message that opens the unattended mode not-found log.
/// </summary>
public class ActionUnattendedModeNfLogMessage
{
	public ActionUnattendedModeNfLogMessage()
	{
	}
}
