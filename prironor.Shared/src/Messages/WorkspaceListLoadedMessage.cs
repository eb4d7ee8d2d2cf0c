using System.ComponentModel;
using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the workspace type as token after a workspace list was loaded: the workspace type, the criteria key and the records.
/// </summary>
public class WorkspaceListLoadedMessage
{
	#region Constructor(s)

	public WorkspaceListLoadedMessage(int workspaceTypeId, string criteriaKey, BindingList<WorkspaceListDto> recordList)
	{
		WorkspaceTypeId = workspaceTypeId;
		CriteriaKey = criteriaKey;
		RecordList = recordList;
	}

	#endregion

	#region Properties

	public int WorkspaceTypeId { get; }

	public string CriteriaKey { get; }

	public BindingList<WorkspaceListDto> RecordList { get; }

	#endregion
}
