namespace prironor.Shared.Messages.FrontDesk;

/// <summary>
/// Asks the front desk to add a member.
/// </summary>
public class FrontDeskAddMemberMessage
{
	public FrontDeskAddMemberMessage()
	{
	}
}
