/*
 * Combines the view model parent contract with initialize, save and cancel steps and a subset of
 * Windows Forms Control members. Hosts can then lay out and drive controls with differing base
 * classes through one type.
 */
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    /// <summary>
    /// Substitute for making multiple controls extend UserControl.
    /// Some controls extend other base controls.
    /// </summary>
    public interface IMtUserControl : IMtViewModelParent
    {
        IResult Initialize(params object[] args);
        void ClearInitializationFlags();

        bool SaveChanges();
        void CancelChanges();

        void SetInitialCursorPosition();

        #region windows.forms.control

        string Name { get; set; }
        string Text { get; set; }
        DockStyle Dock { get; set; }
        void Show();
        void Hide();

        Point Location { get; set; }
        Padding Margin { get; set; }
        AnchorStyles Anchor { get; set; }

        void SuspendLayout();

        void ResumeLayout();
        /// <summary>
        /// Both overloads match the ResumeLayout overloads on Control, so an implementing control
        /// meets them without extra code.
        /// </summary>
        void ResumeLayout(bool performLayout);

        /// <summary>
        /// showWaitingBar defaults to false, so SetFormBusy(true) alone marks the form busy without
        /// asking for a waiting bar.
        /// </summary>
        void SetFormBusy(bool isBusy, bool showWaitingBar = false);
        void SetFormBusyProgressBar(bool isBusy, string barText, int startValue = 0);
        void SetFormBusyProgressValues(int progressPercentage, string text);


        #endregion windows.forms.control
    }
}
