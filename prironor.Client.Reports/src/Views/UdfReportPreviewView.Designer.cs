using prironor.Client.Reports.UserControls;

namespace prironor.Client.Reports.Views
{
    partial class UdfReportPreviewView 
    {
        private System.ComponentModel.IContainer components = null;
        private UdfReportPreviewUserControl ucMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucMain = new prironor.Client.Reports.UserControls.UdfReportPreviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(415, 162);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(0, 2);
            this.ucMain.MinimumSize = new System.Drawing.Size(646, 137);
            this.ucMain.Name = "ucMain";
            this.ucMain.Padding = new System.Windows.Forms.Padding(5);
            this.ucMain.Size = new System.Drawing.Size(652, 154);
            this.ucMain.TabIndex = 1;
            // 
            // UdfReportPreviewView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(652, 197);
            this.Controls.Add(this.ucMain);
            this.MinimumSize = new System.Drawing.Size(660, 227);
            this.Name = "UdfReportPreviewView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
