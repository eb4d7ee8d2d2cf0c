using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;

namespace prironor.Client.Activities.Views
{
    partial class FrontDeskEditAttendanceView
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
            this.ucMain = new prironor.Client.Activities.UserControls.FrontDesk.FrontDeskEditAttendanceUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(180, 207);
            // 
            // ucMain
            // 
            this.ucMain.Location = new System.Drawing.Point(1, 8);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(420, 189);
            this.ucMain.TabIndex = 1;
            // 
            // FrontDeskEditAttendanceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(422, 241);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrontDeskEditAttendanceView";
            this.Text = "";
            this.Controls.SetChildIndex(MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FrontDeskEditAttendanceUserControl ucMain;

    }
}
