using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls;

namespace prironor.Client.Activities.Views
{
    partial class ActivityAttendanceQuickEditView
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
            this.ucSettings = new prironor.Client.Activities.UserControls.ActivityAttendanceQuickEditUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(200, 212);
            // 
            // ucSettings
            // 
            this.ucSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.ucSettings.Location = new System.Drawing.Point(2, 3);
            this.ucSettings.Name = "ucSettings";
            this.ucSettings.Size = new System.Drawing.Size(437, 193);
            this.ucSettings.TabIndex = 3;
            // 
            // ActivityAttendanceQuickEditView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(442, 250);
            this.Controls.Add(this.ucSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ActivityAttendanceQuickEditView";
            this.Text = "";
            this.Controls.SetChildIndex(MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ActivityAttendanceQuickEditUserControl ucSettings;
    }
}
