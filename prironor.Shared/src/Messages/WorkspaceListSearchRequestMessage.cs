using prironor.Shared.DTOs.General;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the workspace type as token to run a search on that workspace list.
/// </summary>
public class WorkspaceListSearchRequestMessage
{
	#region Constructor(s)

	public WorkspaceListSearchRequestMessage(SearchRequestDto searchRequest)
	{
		SearchRequest = searchRequest;
	}

	#endregion

	#region Properties

	public SearchRequestDto SearchRequest { get; }

	#endregion
}
