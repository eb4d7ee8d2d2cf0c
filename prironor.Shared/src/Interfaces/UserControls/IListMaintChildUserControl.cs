/*
 * Declares a list maintenance child control that exposes its child view model and a settable Size.
 */
using System.Drawing;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IListMaintChildUserControl : IMtUserControl, IMtViewModelParent
    {
        IListMaintChildViewModelBase GetSourceViewModel();
        Size Size { get; set; }
    }
}
