using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls;

namespace prironor.Client.Activities.Views
{
    partial class ActivityAttendanceReportMaintView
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
            this.ucEditControl = new prironor.Client.Activities.UserControls.ActivityAttendanceReportMaintUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(124, 108);
            // 
            // ucEditControl
            // 
            this.ucEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.ucEditControl.Location = new System.Drawing.Point(2, 5);
            this.ucEditControl.Name = "ucEditControl";
            this.ucEditControl.Size = new System.Drawing.Size(363, 87);
            this.ucEditControl.TabIndex = 1;
            // 
            // ActivityAttendanceReportMaintView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(366, 146);
            this.Controls.Add(this.ucEditControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ActivityAttendanceReportMaintView";
            this.Text = "ActivityAttendanceReportMaintView";
            this.Controls.SetChildIndex(MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucEditControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ActivityAttendanceReportMaintUserControl ucEditControl;

    }
}
