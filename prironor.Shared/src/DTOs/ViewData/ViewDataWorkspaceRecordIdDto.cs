/*
 * Identifies one record by its workspace type and record id, both fixed by the constructor and
 * stored as given.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Enum;

    public class ViewDataWorkspaceRecordIdDto : ViewDataDto
    {
        public ViewDataWorkspaceRecordIdDto(WorkspaceTypeEnum workspaceType, int recordId)
        {
            this.WorkspaceType = workspaceType;
            this.RecordId = recordId;
        }

        public WorkspaceTypeEnum WorkspaceType { get; }
        public int RecordId { get; }
    }
}
