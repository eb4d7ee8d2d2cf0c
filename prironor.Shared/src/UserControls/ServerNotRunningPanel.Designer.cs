using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls
{
    partial class ServerNotRunningPanel
    {
        private IContainer components;
        private MtButton btnCheckAgain;
        private MtLabel lblNoServerStatus;
        private MtLabel lblServerNotAvailable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCheckAgain = new MtButton();
            lblNoServerStatus = new MtLabel();
            lblServerNotAvailable = new MtLabel();
            ((ISupportInitialize)btnCheckAgain).BeginInit();
            ((ISupportInitialize)lblNoServerStatus).BeginInit();
            ((ISupportInitialize)lblServerNotAvailable).BeginInit();
            SuspendLayout();
            // 
            // btnCheckAgain
            // 
            btnCheckAgain.CausesValidation = false;
            btnCheckAgain.Disabled = false;
            btnCheckAgain.Font = new Font("Segoe UI", 8.25F);
            btnCheckAgain.Hidden = false;
            btnCheckAgain.Location = new Point(98, 89);
            btnCheckAgain.Name = "btnCheckAgain";
            btnCheckAgain.SecurityKeyword = default(SecurityKey);
            btnCheckAgain.Size = new Size(110, 24);
            btnCheckAgain.TabIndex = 1;
            btnCheckAgain.Text = "Check Again";
            btnCheckAgain.ThemeName = "ControlDefault";
            btnCheckAgain.ToolTipText = "";
            // 
            // lblNoServerStatus
            // 
            lblNoServerStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblNoServerStatus.AutoSize = false;
            lblNoServerStatus.Font = new Font("Segoe UI", 8.25F);
            lblNoServerStatus.ForeColor = Color.White;
            lblNoServerStatus.Location = new Point(0, 128);
            lblNoServerStatus.Name = "lblNoServerStatus";
            lblNoServerStatus.Size = new Size(306, 20);
            lblNoServerStatus.TabIndex = 4;
            lblNoServerStatus.Text = "Checking...";
            lblNoServerStatus.TextAlignment = ContentAlignment.MiddleCenter;
            lblNoServerStatus.ThemeName = "ControlDefault";
            lblNoServerStatus.ToolTipText = null;
            // 
            // lblServerNotAvailable
            // 
            lblServerNotAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblServerNotAvailable.AutoSize = false;
            lblServerNotAvailable.Font = new Font("Segoe UI", 8.25F);
            lblServerNotAvailable.ForeColor = Color.White;
            lblServerNotAvailable.Location = new Point(2, 5);
            lblServerNotAvailable.Name = "lblServerNotAvailable";
            lblServerNotAvailable.Size = new Size(303, 68);
            lblServerNotAvailable.TabIndex = 5;
            lblServerNotAvailable.Text = "Server Not Available";
            lblServerNotAvailable.TextAlignment = ContentAlignment.TopCenter;
            lblServerNotAvailable.ThemeName = "ControlDefault";
            lblServerNotAvailable.ToolTipText = null;
            // 
            // ServerNotRunningPanel
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.SlateGray;
            Controls.Add(lblServerNotAvailable);
            Controls.Add(lblNoServerStatus);
            Controls.Add(btnCheckAgain);
            Name = "ServerNotRunningPanel";
            Size = new Size(306, 148);
            ((ISupportInitialize)btnCheckAgain).EndInit();
            ((ISupportInitialize)lblNoServerStatus).EndInit();
            ((ISupportInitialize)lblServerNotAvailable).EndInit();
            ResumeLayout(false);
        }
    }
}
