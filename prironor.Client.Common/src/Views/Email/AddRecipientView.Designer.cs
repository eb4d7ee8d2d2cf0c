using prironor.Client.Common.UserControls.Email;

namespace prironor.Client.Common.Views.Email
{
    partial class AddRecipientView
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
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

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.ucAddRecipient = new AddRecipientUserControl();
            this.MainButtonBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(118, 91);
            // 
            // ucAddRecipient
            // 
            this.ucAddRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAddRecipient.Location = new System.Drawing.Point(3, 7);
            this.ucAddRecipient.Name = "ucAddRecipient";
            this.ucAddRecipient.Size = new System.Drawing.Size(355, 70);
            this.ucAddRecipient.TabIndex = 1;
            // 
            // AddRecipientView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 129);
            this.Controls.Add(this.ucAddRecipient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddRecipientView";
            this.Text = "Add Recipient";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucAddRecipient, 0);
            this.MainButtonBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AddRecipientUserControl ucAddRecipient;
    }
}
