/*
 * Identifies the edited workspace record by its workspace type and record ID.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IWorkspaceRecordMaintViewModel
    {
        WorkspaceTypeEnum WorkspaceType { get; set; }
        int RecordId { get; set; }
    }
}
