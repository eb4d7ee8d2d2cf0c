/*
 * Carries the workspace type and the id of its current view into a view maintenance screen;
 * ViewToApply starts as null and holds the view chosen there.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Enum = prironor.Enum;

    using Workspaces;

    public class ViewDataViewMaintDto : ViewDataDto
    {
        public ViewDataViewMaintDto(Enum.WorkspaceTypeEnum workspaceType, int currentViewId)
        {
            this.WorkspaceType = workspaceType;
            this.CurrentViewId = currentViewId;
        }
        public Enum.WorkspaceTypeEnum WorkspaceType { get; }
        public int CurrentViewId { get; }
        public ViewDto ViewToApply { get; set; }
    }
}
