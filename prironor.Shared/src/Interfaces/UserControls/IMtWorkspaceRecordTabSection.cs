/*
 * Declares a workspace record tab section with a read-only title, change validation, activation
 * and a primary inner control.
 */
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IMtWorkspaceRecordTabSection : IMtUserControl, IMtViewModelParent
    {
        string WindowTitle { get; }
        bool ValidateChanges();
        IMtUserControl GetPrimaryUserControl();
        void Activate();
    }
}
