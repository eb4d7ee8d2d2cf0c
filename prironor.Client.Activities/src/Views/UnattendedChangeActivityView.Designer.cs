using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;

namespace prironor.Client.Activities.Views
{
    partial class UnattendedChangeActivityView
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
            this.ucMain = new prironor.Client.Activities.UserControls.FrontDesk.UnattendedChangeActivityUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(292, 270);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.ucMain.Location = new System.Drawing.Point(5, 10);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(523, 249);
            this.ucMain.TabIndex = 2;
            // 
            // UnattendedChangeActivityView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(534, 308);
            this.Controls.Add(this.ucMain);
            this.Name = "UnattendedChangeActivityView";
            this.Text = "";
            this.Controls.SetChildIndex(MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private UnattendedChangeActivityUserControl ucMain;
    }
}
