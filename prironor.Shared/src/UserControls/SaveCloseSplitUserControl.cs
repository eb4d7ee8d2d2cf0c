/*
 * Two-button strip with a split Save button and a second button that works as either Cancel or
 * Close. _cancelButtonAction holds the mode and picks which of two events a click raises. The mode
 * follows Save's Enabled state unless a list-maintenance edit is on, and the dialog mode methods
 * can set it directly.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Shared.UserControls
{
    public class SaveCloseSplitUserControl : MtUserControlBase, ISaveCloseButtonControl
    {
        #region Constructor

        public SaveCloseSplitUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            btnSave.EnabledChanged += BtnSaveOnEnabledChanged;
            // The handler is already attached, so a change here runs it and applies Close mode;
            // the field initializer starts in Close anyway.
            btnSave.Enabled = false;

            btnCancel.Click += ProcessCloseOrCancelClick;
        }

        #endregion

        #region Properties

        // Interface properties
        public Control SaveButton { get { return btnSave; } }
        public Control CancelButton { get { return btnCancel; } }

        /// <summary>
        /// Set only by HideSaveButton and never cleared. Once it is true, Save enabling and
        /// SetListMaintCancelText both pick Close, and only SetDialogCancelMode still gives Cancel.
        /// </summary>
        private bool _isSaveHidden;
        /// <summary>
        /// True while a list-maintenance edit is active; it makes the Save EnabledChanged handler
        /// return without changing the mode.
        /// </summary>
        private bool _isListMaintMode;

        private CancelButtonActionEnum _cancelButtonAction = CancelButtonActionEnum.Close;

        private enum CancelButtonActionEnum
        {
            Cancel,
            Close
        }

        #endregion

        #region Events

        public event EventHandler OnCancelClicked;
        public event EventHandler OnCloseClicked;

        #endregion

        #region Methods

        /// <summary>
        /// Reports the mode, not the Enabled state: true while the button reads Close.
        /// </summary>
        public bool GetIsCloseButtonEnabled()
        {
            return _cancelButtonAction == CancelButtonActionEnum.Close;
        }

        public void HideSaveButton()
        {
            _isSaveHidden = true;
            SaveButton.Visible = false;
        }

        public void SetDialogCancelMode()
        {
            SetAsCancelButton();
        }

        public void SetDialogCloseMode()
        {
            SetAsCloseButton();
        }

        public void SetListMaintCancelText(bool isEditMode)
        {
            _isListMaintMode = isEditMode;

            // The single & gives the same result as && here. Passing false also clears the
            // list-maintenance flag, so Save's EnabledChanged takes over the mode again.
            if (!_isSaveHidden & isEditMode)
            {
                SetAsCancelButton();
            }
            else
            {
                SetAsCloseButton();
            }
        }

        private void BtnSaveOnEnabledChanged(object sender, EventArgs eventArgs)
        {
            if (_isListMaintMode)
            {
                return;
            }

            // Example: when Save becomes enabled while visible, the button reads Cancel; a
            // disabled or hidden Save gives Close.
            if (!_isSaveHidden && btnSave.Enabled)
            {
                SetAsCancelButton();
            }
            else
            {
                SetAsCloseButton();
            }
        }

        private void SetAsCancelButton()
        {
            btnCancel.Text = "Cancel";
            btnCancel.ToolTipText = "Cancel changes and close.";
            _cancelButtonAction = CancelButtonActionEnum.Cancel;
        }

        private void SetAsCloseButton()
        {
            btnCancel.Text = "Close";
            btnCancel.ToolTipText = "Close the window.";
            _cancelButtonAction = CancelButtonActionEnum.Close;
        }

        private void ProcessCloseOrCancelClick(object sender, EventArgs e)
        {
            switch (_cancelButtonAction)
            {
                case CancelButtonActionEnum.Cancel:
                    OnCancelClicked?.Invoke(this, null);
                    break;
                case CancelButtonActionEnum.Close:
                    OnCloseClicked?.Invoke(this, null);
                    break;
            }
        }

        #endregion

        #region Designer

        private IContainer components;
        public MtButton btnCancel;
        public MtSplitButton btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new MtButton();
            btnSave = new MtSplitButton();
            ((ISupportInitialize)btnCancel).BeginInit();
            ((ISupportInitialize)btnSave).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.CausesValidation = false;
            btnCancel.Disabled = false;
            btnCancel.Font = new Font("Segoe UI", 8.25F);
            btnCancel.Hidden = false;
            btnCancel.Location = new Point(119, 0);
            btnCancel.Margin = new Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.SecurityKeyword = default(SecurityKey);
            btnCancel.Size = new Size(110, 24);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Close";
            btnCancel.ThemeName = "ControlDefault";
            btnCancel.ToolTipText = "";
            // 
            // btnSave
            // 
            btnSave.CausesValidation = false;
            btnSave.Font = new Font("Segoe UI", 8.25F);
            btnSave.Location = new Point(4, 0);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(110, 24);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.ThemeName = "ControlDefault";
            btnSave.ToolTip = "";
            // 
            // SaveCloseSplitUserControl
            // 
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Name = "SaveCloseSplitUserControl";
            Size = new Size(230, 26);
            ((ISupportInitialize)btnCancel).EndInit();
            ((ISupportInitialize)btnSave).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
