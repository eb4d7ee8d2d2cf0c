namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the bulk post member dues command.
/// </summary>
public class ActionBulkPostMemberDuesMessage
{
	public ActionBulkPostMemberDuesMessage()
	{
	}
}
