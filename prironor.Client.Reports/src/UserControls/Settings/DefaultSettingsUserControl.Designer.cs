namespace prironor.Client.Reports.UserControls.Settings
{
    partial class DefaultSettingsUserControl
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
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // DefaultSettingsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Name = "DefaultSettingsUserControl";
            this.Size = new System.Drawing.Size(321, 130);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
    }
}
