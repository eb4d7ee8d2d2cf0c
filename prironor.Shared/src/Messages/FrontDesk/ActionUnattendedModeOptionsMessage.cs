namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Menu message that opens the unattended mode options.
/// </summary>
public class ActionUnattendedModeOptionsMessage
{
	public ActionUnattendedModeOptionsMessage()
	{
	}
}
