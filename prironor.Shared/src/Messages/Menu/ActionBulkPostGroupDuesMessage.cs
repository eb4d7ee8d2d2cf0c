namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message with no payload, for the bulk post group dues command.
/// </summary>
public class ActionBulkPostGroupDuesMessage
{
	public ActionBulkPostGroupDuesMessage()
	{
	}
}
