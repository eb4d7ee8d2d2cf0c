/*
 * Carries the workspace records chosen for a mass posting and the workspace type they come from.
 * The constructor stores its sourceWorkspace argument in the WorkspaceType property.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;

    using Members;

    using Workspaces;

    using Enum = prironor.Enum;

    public class ViewDataMassPostingDto : ViewDataDto
    {
        public ViewDataMassPostingDto(List<WorkspaceListDto> selectedRecords, Enum.WorkspaceTypeEnum sourceWorkspace)
        {
            this.WorkspaceType = sourceWorkspace;
            this.SelectedRecords = selectedRecords;
        }

        public Enum.WorkspaceTypeEnum WorkspaceType { get; }
        public List<WorkspaceListDto> SelectedRecords { get; }
    }
}
