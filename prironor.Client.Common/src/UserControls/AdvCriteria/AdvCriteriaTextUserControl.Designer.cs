namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaTextUserControl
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
            this.tbText = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.IsReadOnlyMt = false;
            this.tbText.Location = new System.Drawing.Point(0, 0);
            this.tbText.MaxLength = 100;
            this.tbText.Name = "tbText";
            this.tbText.ShowNullText = true;
            this.tbText.Size = new System.Drawing.Size(200, 20);
            this.tbText.TabIndex = 1;
            this.tbText.ThemeName = "ControlDefault";
            // 
            // AdvCriteriaTextUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbText);
            this.Name = "AdvCriteriaTextUserControl";
            this.Size = new System.Drawing.Size(219, 22);
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtTextBoxControl tbText;
    }
}
