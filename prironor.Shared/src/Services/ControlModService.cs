namespace prironor.Shared.Services
{
    #region [ Using ]

    using Base;

    #endregion

    public static class ControlModService
    {
        /// <summary>
        /// This mod implements key operating characteristics of form for desired modaless dialog box behavior.
        /// Its an alternative to inheriting from a DialogViewBase.
        /// </summary>
        public static void SetFixedDialogView(ViewBase ctr)
        {
            // The help button is only shown when both the minimize and maximize boxes are hidden,
            // as they are here.
            ctr.ShowIcon = false;
            ctr.ShowInTaskbar = false;
            ctr.MinimizeBox = false;
            ctr.MaximizeBox = false;
            ctr.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ctr.HelpButton = true;

            // The window's size and position are not persisted for fixed dialogs.
            ctr.SaveWindowStateOnClose = false;
        }

        public static void SetResizableDialogView(ViewBase ctr)
        {
            ctr.ShowIcon = false;
            ctr.ShowInTaskbar = false;
            ctr.MinimizeBox = false;
            ctr.MaximizeBox = false;
            // The control box is kept on so the close button remains, while minimize and maximize
            // stay hidden.
            ctr.ControlBox = true;
            ctr.HelpButton = true;

            ctr.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        }
    }
}
