/*
 * Provides a base window with a Save/Cancel/Close button bar whose buttons pass work to one
 * primary user control. Subclasses choose how the buttons behave by calling SetOkCancelMode, which
 * sets whether Save or Cancel closes the form and which buttons show. They register the control
 * that does the work with SetPrimaryUserControl. Button clicks and the Escape key flow through the
 * private handlers to SaveChanges or CancelChanges, which then decide whether to close and with
 * which DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.UserControls;


namespace prironor.Shared.Base
{
    /// <summary>
    /// <para>Dialog like MtForm. Completes the base constructor of MtDialogView with a child UserControl adding OK &amp; Cancel
    ///  + Save + Close functionality.</para>
    /// <para>For Menu Based Views, it's not a good choice to inherit from this form. Instead, prefer <see cref="ViewWorkspaceBase"/></para>
    /// </summary>
    public class ViewDialogBase : ViewBase
    {
        private System.ComponentModel.IContainer components;
        protected SaveCloseUserControl MainButtonBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainButtonBar = new SaveCloseUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.MainButtonBar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.MainButtonBar.Location = new Point(148, 72);
            this.MainButtonBar.Name = "MainButtonBar";
            this.MainButtonBar.Size = new Size(230, 26);
            this.MainButtonBar.TabIndex = 0;

            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(390, 110);
            this.Controls.Add(this.MainButtonBar);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewDialogBase";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #region ctor

        /// <summary>
        /// Each member is a preset for the button bar and the two close flags. None has no case in
        /// SetOkCancelMode, so choosing it leaves every setting as it was.
        /// </summary>
        protected enum OkCancelMode
        {
            PopupDialog,
            PopupPersistDialog,
            PopupEditDialog,
            WorkspaceRecord,
            ListMaintView,
            CloseOnly,
            ReadOnly,
            // No preset: the view's user control drives the button bar itself.
            None,

            // Other names the callers use for the members above.
            Close = CloseOnly,
        }
        /// <summary>
        /// Save is made the accept button, so Enter triggers it. Each handler is removed before it
        /// is added, so it is never attached twice.
        /// </summary>
        public ViewDialogBase()
        {
            InitializeComponent();
            AcceptButton = MainButtonBar.btnSave;
            KeyUp -= ViewDialogBase_KeyUp;
            KeyUp += ViewDialogBase_KeyUp;
            MainButtonBar.btnSave.Click -= BtnSave_Click;
            MainButtonBar.btnSave.Click += BtnSave_Click;
            MainButtonBar.OnCancelClicked -= BtnCancel_Click;
            MainButtonBar.OnCancelClicked += BtnCancel_Click;
            MainButtonBar.OnCloseClicked -= BtnClose_Click;
            MainButtonBar.OnCloseClicked += BtnClose_Click;
            Shown -= ViewDialogBase_Shown;
            Shown += ViewDialogBase_Shown;
        }



        #endregion


        #region OK CANCEL BUTTON FUNCTIONALITY

        //Views may choose to set different behavior on the Save and Cancel buttons
        //Introducing an enum with limited options to make the behavior of the Save and Cancel button explicit.
        //This pattern will help new developers build in a structured way

        protected bool CloseOnSave { get; set; } = true;
        protected bool CloseOnCancel { get; set; } = true;

        private IMtUserControl PrimaryUserControl { get; set; }


        /// <summary>
        /// Passing false takes Enter away from Save, for example while a child control needs Enter
        /// for itself.
        /// </summary>
        public void ToggleAcceptButton(bool isSet)
        {
            if (!isSet)
            {
                AcceptButton = null;
                return;
            }

            AcceptButton = MainButtonBar.btnSave;
        }

        protected void SetOkCancelMode(OkCancelMode mode)
        {
            switch (mode)
            {
                // The preset only sets the close flags that its mode needs. CloseOnly keeps the
                // current CloseOnSave, which does not matter once the Save button is hidden.
                case OkCancelMode.PopupDialog:
                    MainButtonBar.SetDialogCancelMode();
                    CloseOnSave = true;
                    CloseOnCancel = true;
                    break;
                case OkCancelMode.PopupEditDialog:
                    CloseOnSave = false;
                    CloseOnCancel = false;
                    break;
                case OkCancelMode.PopupPersistDialog:
                    MainButtonBar.SetDialogCloseMode();
                    CloseOnSave = false;
                    CloseOnCancel = true;
                    break;
                case OkCancelMode.WorkspaceRecord:
                case OkCancelMode.ListMaintView:
                    CloseOnSave = false;
                    CloseOnCancel = false;
                    break;
                case OkCancelMode.CloseOnly:
                    CloseOnCancel = true;
                    MainButtonBar.SaveButton.Visible = false;
                    break;
                case OkCancelMode.ReadOnly:
                    CloseOnCancel = false;
                    MainButtonBar.SaveButton.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The control must be set before the form is shown for the initial cursor position to
        /// apply. Until it is set, Save always fails and Cancel only raises IsCancelChanges.
        /// </summary>
        protected void SetPrimaryUserControl(IMtUserControl userControl)
        {
            PrimaryUserControl = userControl;
        }

        /// <summary>
        /// Sends method call to primary child UserControl which implements SaveChanges to the Core's database
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveChanges()
        {
            // With no primary control, the save counts as failed, so BtnSave_Click logs the
            // failure and keeps the form open.
            if (!CheckPrimaryUserControlSet()) return false;

            return PrimaryUserControl.SaveChanges();
        }

        /// <summary>
        /// Sends method call to primary child UserControl which implements CancelChanges
        /// </summary>
        public virtual void CancelChanges()
        {
            if (CheckPrimaryUserControlSet())
                PrimaryUserControl.CancelChanges();

            // The flag is set even when no primary control exists to cancel anything.
            IsCancelChanges = true;
        }

        private bool CheckPrimaryUserControlSet()
        {
            if (PrimaryUserControl == null) return false;

            return true;
        }

        #endregion

        #region BUTTON HANDLERS

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Log.Debug($"{Name} - Save clicked ");
            if (SaveChanges())
            {

                Log.Debug($"{Name} - Save successful");
                // The form closes only after a save succeeds and the mode allows it. A failed save
                // always keeps the form open so the user can correct the input.
                if (CloseOnSave)
                {
                    Log.Debug($"{Name} - Close on Save is allowed. Closing.");

                    //Set DialogResult = OK = 1 and close
                    DialogResult = DialogResult.OK;
                    Close();
                }

            }
            else
            {
                Log.Debug($"{Name} - Save failed.");
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Log.Debug($"{Name} - Close clicked. Closing. ");
            // Close reports OK rather than Cancel, since changes were either already saved or none
            // were made.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Log.Debug($"{Name} - Cancel clicked... ");
            CancelChanges();
            if (CloseOnCancel)
            {
                Log.Debug($"{Name} - Close on Cancel is allowed. Closing. ");
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void ViewDialogBase_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape simulates a click on the bar's cancel button, so the Cancel path, not a
            // direct close, handles the key.
            if (e.KeyCode == Keys.Escape)
            {
                MainButtonBar.btnCancel.PerformClick();
            }
        }

        private void ViewDialogBase_Shown(object sender, EventArgs e)
        {
            // Left to run on Shown, when the child controls are visible and can take focus.
            PrimaryUserControl?.SetInitialCursorPosition();
        }
        #endregion




    }
}
