namespace prironor.Client.Reports.UserControls
{
    partial class ReportsUserControl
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
            this.reportViewer = new Telerik.ReportViewer.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.AccessibilityKeyMap = null;
            this.reportViewer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(653, 416);
            this.reportViewer.TabIndex = 0;
            // 
            // ReportsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.reportViewer);
            this.Name = "ReportsUserControl";
            this.Size = new System.Drawing.Size(653, 416);
            this.ResumeLayout(false);
        }

        private Telerik.ReportViewer.WinForms.ReportViewer reportViewer;
    }
}
