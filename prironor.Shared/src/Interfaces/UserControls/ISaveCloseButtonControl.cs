/*
 * Declares a button strip that exposes its save and cancel Controls, can hide save, and switches
 * the cancel text by edit mode.
 */
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface ISaveCloseButtonControl
    {
        Control SaveButton { get; }
        Control CancelButton { get; }
        void SetListMaintCancelText(bool isEditMode);
        void HideSaveButton();
        bool GetIsCloseButtonEnabled();
    }
}
