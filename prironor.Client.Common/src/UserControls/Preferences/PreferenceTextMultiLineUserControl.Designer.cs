namespace prironor.Client.Common.UserControls.Preferences {
    partial class PreferenceTextMultiLineUserControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.tbTextBox = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tbTextBox
            // 
            this.tbTextBox.Disabled = false;
            this.tbTextBox.IsReadOnlyMt = false;
            this.tbTextBox.Location = new System.Drawing.Point(4, 4);
            this.tbTextBox.MaxLength = 100;
            this.tbTextBox.Multiline = true;
            this.tbTextBox.Name = "tbTextBox";
            this.tbTextBox.ShowNullText = true;
            this.tbTextBox.Size = new System.Drawing.Size(402, 98);
            this.tbTextBox.TabIndex = 0;
            this.tbTextBox.ToolTipText = null;
            // 
            // PreferenceTextMultiLineUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbTextBox);
            this.Name = "PreferenceTextMultiLineUserControl";
            this.Size = new System.Drawing.Size(411, 107);
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbTextBox;
    }
}
