/*
 * Declares a workspace search control that loads a SavedQueryDto, searches, resets, and saves its
 * query, returning a string.
 */
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IWorkspaceSearchUserControl : IMtUserControl, IMtViewModelParent
    {
        void LoadQuery(SavedQueryDto query);
        void Search(bool isAutoClose);
        void ResetQuery();
        string SaveQuery();
    }
}
