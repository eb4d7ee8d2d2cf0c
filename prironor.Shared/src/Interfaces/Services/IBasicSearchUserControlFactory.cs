/*
 * Builds a search control from open-search view data. GetLastCriteria returns an int for the same
 * kind of view data.
 */
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Shared.Interfaces.Services
{
    public interface IBasicSearchUserControlFactory
    {
        IWorkspaceSearchUserControl GetSearchUserControl(ViewDataOpenSearchDto viewData);
        int GetLastCriteria(ViewDataOpenSearchDto searchDto);
    }
}
