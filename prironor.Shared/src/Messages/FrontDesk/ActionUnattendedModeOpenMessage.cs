namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Menu message that opens the front desk unattended mode.
/// </summary>
public class ActionUnattendedModeOpenMessage
{
	public ActionUnattendedModeOpenMessage()
	{
	}
}
