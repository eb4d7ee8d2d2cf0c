/*
 * Carries the saved query to load and the workspace type it belongs to. SelectedQuery can be
 * replaced after construction, while WorkspaceType stays fixed.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Enum = prironor.Enum;

    using Queries;

    public class ViewDataLoadQueryDto : ViewDataDto
    {
        public ViewDataLoadQueryDto(SavedQueryDto selectedQuery, Enum.WorkspaceTypeEnum workspaceType)
        {
            this.SelectedQuery = selectedQuery;
            this.WorkspaceType = workspaceType;
        }

        public SavedQueryDto SelectedQuery { get; set; }
        public Enum.WorkspaceTypeEnum WorkspaceType { get; }
    }
}
