namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceDecimalUserControl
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

        private void InitializeComponent()
        {
            this.emEditMask = new prironor.Shared.CustomControls.MtMaskedEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.emEditMask)).BeginInit();
            this.SuspendLayout();

            this.emEditMask.AutoSize = false;
            this.emEditMask.Location = new System.Drawing.Point(4, 4);
            this.emEditMask.Mask = "C";
            this.emEditMask.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emEditMask.Name = "emEditMask";
            this.emEditMask.Size = new System.Drawing.Size(94, 20);
            this.emEditMask.TabIndex = 0;
            this.emEditMask.TabStop = false;
            this.emEditMask.Text = "$0.00";
            this.emEditMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emEditMask.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emEditMask.ToolTipText = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.emEditMask);
            this.Name = "PreferenceDecimalUserControl";
            this.Size = new System.Drawing.Size(102, 27);
            ((System.ComponentModel.ISupportInitialize)(this.emEditMask)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtMaskedEditBox emEditMask;
    }
}
