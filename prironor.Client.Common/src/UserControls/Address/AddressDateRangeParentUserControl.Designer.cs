namespace prironor.Client.Common.UserControls.Address
{
    partial class AddressDateRangeParentUserControl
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
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(0, 124);
            this.ButtonPanel.Size = new System.Drawing.Size(291, 39);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(260, 5);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // AddressDateRangeParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AddressDateRangeParentUserControl";
            this.Size = new System.Drawing.Size(291, 163);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
