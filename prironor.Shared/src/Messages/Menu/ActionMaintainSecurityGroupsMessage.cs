namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the maintain security groups command.
/// </summary>
public class ActionMaintainSecurityGroupsMessage
{
	public ActionMaintainSecurityGroupsMessage()
	{
	}
}
