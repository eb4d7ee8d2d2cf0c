/*
 * A copy button tied to a grid: SetTarget supplies the grid, the action run on ClickSecure and the
 * security keyword, and swaps the designer placeholder image for the copy icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Properties;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls {
    [ToolboxItem(true)]
    public class ListCopyButton : MtImageButton {
        private Action _clickAction;
        private IMtGrid _targetGrid;
        private IContainer components;

        public ListCopyButton() {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(IMtGrid targetGrid, Action clickAction, SecurityKey securityKeyword) {
            _clickAction = clickAction;
            // The grid must be stored before the binding below, because the binding's lambda reads
            // _targetGrid.
            _targetGrid = targetGrid;
            Image = Images.ButtonCopy24;
            ToolTipText = MenuTextEnum.CopyRecord.ToolTip;
            SecurityKeyword = securityKeyword;
            // Binds Enabled one-way to the grid's IsOneRowSelected, so the button's enabled state
            // follows whether the grid reports exactly one selected row.
            BindingService.SetOneWay(this, nameof(Enabled), _targetGrid, () => _targetGrid.IsOneRowSelected);
        }

        private void OnClickSecure(object sender, EventArgs e) {
            // With no action set yet, a click does nothing.
            _clickAction?.Invoke();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        private void InitializeComponent() {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // ListCopyButton
            // 
            this.Image = Properties.Resources.UnderConstruction_24x24;
            this.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.Size = new System.Drawing.Size(29, 29);
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }


        #endregion
    }
}
