/*
 * Declares a list maintenance parent control exposing its parent view model, window title and
 * size, and a selected-row refresh.
 */
using System.Drawing;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IListMaintParentUserControl : IMtUserControl, IMtViewModelParent
    {
        void RefreshSelectedRow();
        IListMaintParentBaseViewModel GetSourceViewModel();
        string WindowTitle { get; set; }
        Size Size { get; set; }
    }
}
