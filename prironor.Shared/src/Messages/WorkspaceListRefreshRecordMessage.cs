using System.ComponentModel;
using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.Messages;

/// <summary>
/// Sent with the workspace type as token to refresh one record in a workspace list, and whether it becomes the current record.
/// </summary>
public class WorkspaceListRefreshRecordMessage
{
	#region Constructor(s)

	public WorkspaceListRefreshRecordMessage(WorkspaceListDto workspaceRecord, BindingList<WorkspaceListDto> workspaceRecordList, bool isMakeCurrentRecord)
	{
		WorkspaceRecord = workspaceRecord;
		WorkspaceRecordList = workspaceRecordList;
		IsMakeCurrentRecord = isMakeCurrentRecord;
	}

	#endregion

	#region Properties

	public WorkspaceListDto WorkspaceRecord { get; }

	public BindingList<WorkspaceListDto> WorkspaceRecordList { get; }

	public bool IsMakeCurrentRecord { get; }

	#endregion
}
