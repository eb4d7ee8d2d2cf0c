/*
 * Two-button strip with a plain Save button and a second button that switches between Cancel and
 * Close. The mode sits in _cancelButtonAction and decides whether a click raises OnCancelClicked
 * or OnCloseClicked. Save's EnabledChanged updates the mode unless a list-maintenance edit is
 * active, and the dialog mode methods override it directly.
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
    public class SaveCloseUserControl : MtUserControlBase, ISaveCloseButtonControl
    {
        #region Constructor

        public SaveCloseUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();

            btnSave.EnabledChanged += BtnSaveOnEnabledChanged;
            // The handler is already attached, so if this changes Enabled it runs and sets Close
            // mode, matching the field's starting value.
            btnSave.Enabled = false;

            btnCancel.Click += ProcessCloseOrCancelClick;
        }

        #endregion

        #region Properties

        // Interface properties
        public Control SaveButton { get { return btnSave; } }
        public Control CancelButton { get { return btnCancel; } }

        /// <summary>
        /// Only HideSaveButton sets this and nothing resets it. Afterwards Save enabling and
        /// SetListMaintCancelText always choose Close, leaving SetDialogCancelMode as the only
        /// route to Cancel.
        /// </summary>
        private bool _isSaveHidden;
        /// <summary>
        /// While true, Save's EnabledChanged is ignored, so the mode chosen by
        /// SetListMaintCancelText holds during the edit.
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

        public bool GetIsCloseButtonEnabled()
        {
            return _cancelButtonAction == CancelButtonActionEnum.Close;
        }

        public void HideSaveButton()
        {
            _isSaveHidden = true;
            // The mode is not re-evaluated here; a Cancel label already shown stays until the next
            // mode change.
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

            // Example: editing with Save visible gives Cancel; not editing, or editing with Save
            // hidden, gives Close. Passing false also ends list-maintenance mode.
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

            // An enabled, visible Save gives Cancel; a disabled or hidden Save gives Close.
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
        public MtButton btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save comes first in tab order (0) and Cancel second (1).
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new MtButton();
            btnSave = new MtButton();
            ((ISupportInitialize)btnCancel).BeginInit();
            ((ISupportInitialize)btnSave).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.CausesValidation = false;
            btnCancel.Disabled = false;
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
            btnSave.Disabled = false;
            btnSave.Hidden = false;
            btnSave.Location = new Point(4, 0);
            btnSave.Margin = new Padding(0, 0, 5, 0);
            btnSave.Name = "btnSave";
            btnSave.SecurityKeyword = default(SecurityKey);
            btnSave.Size = new Size(110, 24);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.ThemeName = "ControlDefault";
            btnSave.ToolTipText = "";
            // 
            // SaveCloseUserControl
            // 
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Name = "SaveCloseUserControl";
            Size = new Size(230, 26);
            ((ISupportInitialize)btnCancel).EndInit();
            ((ISupportInitialize)btnSave).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
