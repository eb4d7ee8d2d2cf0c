namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class MaintainUserTabsParentUserControl
    {
        private System.ComponentModel.IContainer components;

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
            ((System.ComponentModel.ISupportInitialize)(pbListSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // MaintainUserTabsParentUserControl
            // 
            this.ButtonPanel.Size = new System.Drawing.Size(321, 39);
            pbListSettings.Location = new System.Drawing.Point(290, 5);
            pbListSettings.RootElement.EnableBorderHighlight = false;
            pbListSettings.RootElement.EnableFocusBorder = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MaintainUserTabsParentUserControl";
            this.Size = new System.Drawing.Size(321, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pbListSettings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
