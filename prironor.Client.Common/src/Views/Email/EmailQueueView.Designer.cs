using prironor.Shared.CustomControls;
using prironor.Client.Common.UserControls.Email;

namespace prironor.Client.Common.Views.Email
{

    partial class EmailQueueView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new MtButton();
            this.ucQueue = new EmailQueueUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.CausesValidation = false;
            this.btnClose.Disabled = false;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Hidden = false;
            this.btnClose.Location = new System.Drawing.Point(591, 437);
            this.btnClose.Name = "btnClose";
            this.btnClose.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnClose.Size = new System.Drawing.Size(110, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.ThemeName = "ControlDefault";
            this.btnClose.ToolTipText = "";
            // 
            // ucQueue
            // 
            this.ucQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucQueue.Location = new System.Drawing.Point(-2, 4);
            this.ucQueue.Name = "ucQueue";
            this.ucQueue.Padding = new System.Windows.Forms.Padding(5);
            this.ucQueue.Size = new System.Drawing.Size(711, 422);
            this.ucQueue.TabIndex = 3;
            // 
            // EmailQueueView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(709, 473);
            this.Controls.Add(this.ucQueue);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(470, 450);
            this.Name = "EmailQueueView";
            this.Text = "EmailQueueView";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtButton btnClose;
        private EmailQueueUserControl ucQueue;
    }
}
