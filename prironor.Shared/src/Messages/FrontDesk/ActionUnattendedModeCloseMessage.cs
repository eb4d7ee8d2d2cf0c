namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Menu message that closes the front desk unattended mode.
/// </summary>
public class ActionUnattendedModeCloseMessage
{
	public ActionUnattendedModeCloseMessage()
	{
	}
}
