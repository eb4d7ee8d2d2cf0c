/*
 * Declares a report settings control that exposes its report settings view model and a settable
 * Size.
 */
using System.Drawing;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IReportSettingsUserControl : IMtUserControl, IMtViewModelParent
    {
        new Size Size { get; set; }
        IReportSettingsViewModel GetSourceVm();
    }
}
