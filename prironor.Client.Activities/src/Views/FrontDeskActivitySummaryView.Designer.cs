using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;

namespace prironor.Client.Activities.Views
{
    partial class FrontDeskActivitySummaryView
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucMain = new prironor.Client.Activities.UserControls.FrontDesk.FrontDeskActivitySummaryUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(438, 298);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(1, 5);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(675, 283);
            this.ucMain.TabIndex = 1;
            // 
            // FrontDeskActivitySummaryView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(680, 336);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrontDeskActivitySummaryView";
            this.Text = "";
            this.Controls.SetChildIndex(MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private FrontDeskActivitySummaryUserControl ucMain;

    }
}
