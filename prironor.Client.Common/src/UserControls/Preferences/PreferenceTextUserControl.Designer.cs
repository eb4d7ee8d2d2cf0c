namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceTextUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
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
            this.tbTextBox.Name = "tbTextBox";
            this.tbTextBox.ShowNullText = true;
            this.tbTextBox.Size = new System.Drawing.Size(380, 20);
            this.tbTextBox.TabIndex = 0;
            this.tbTextBox.ToolTipText = null;
            // 
            // PreferenceTextUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbTextBox);
            this.Name = "PreferenceTextUserControl";
            this.Size = new System.Drawing.Size(387, 29);
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbTextBox;
    }
}
