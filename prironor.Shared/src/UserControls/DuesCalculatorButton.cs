/*
 * A small image button that runs an action supplied by its host when its ClickSecure event fires;
 * SetTarget attaches that action and replaces the designer placeholder image with the calculator
 * icon, tooltip and security keyword.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using prironor.Enum;
using prironor.Shared.Properties;
using prironor.Resources;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls {
    [ToolboxItem(true)]
    public class DuesCalculatorButton : MtImageButtonField {
        private Action _clickAction;
        private IContainer components;


        public DuesCalculatorButton() {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(Action clickAction) {
            // Calling SetTarget again replaces the earlier action rather than adding a second one.
            _clickAction = clickAction;
            Image = Images.MenuDuesCalculator20;
            ToolTipText = "Open the Dues Calculator";
            SecurityKeyword = SecurityKey.SettingsDuesCalculator;
        }

        private void OnClickSecure(object sender, System.EventArgs e) {
            // Until SetTarget has been called the action is null, so a click does nothing.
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
            // DuesCalculatorButton
            // 
            this.Image = Properties.Resources.UnderConstruction_20x20;
            this.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.Size = new System.Drawing.Size(22, 22);
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }


        #endregion
    }
}
