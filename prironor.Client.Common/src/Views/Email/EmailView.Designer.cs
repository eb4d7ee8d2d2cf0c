using Telerik.WinControls.UI;
using prironor.Shared.CustomControls;
using prironor.Client.Common.UserControls.Email;

namespace prironor.Client.Common.Views.Email
{

    partial class EmailView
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
            this.btnSentMail = new MtButton();
            this.PageView = new MtPageStripView();
            this.pgAddresses = new RadPageViewPage();
            this.ucAddresses = new EmailAddressPageUserControl();
            this.pgMessage = new RadPageViewPage();
            this.ucMessage = new EmailMessagePageUserControl();
            this.pgAttachments = new RadPageViewPage();
            this.ucAttachments = new EmailAttachmentPageUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSentMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
            this.PageView.SuspendLayout();
            this.pgAddresses.SuspendLayout();
            this.pgMessage.SuspendLayout();
            this.pgAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.CausesValidation = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Disabled = false;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Hidden = false;
            this.btnClose.Location = new System.Drawing.Point(686, 417);
            this.btnClose.Name = "btnClose";
            this.btnClose.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnClose.Size = new System.Drawing.Size(110, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.ThemeName = "ControlDefault";
            this.btnClose.ToolTipText = "";
            // 
            // btnSentMail
            // 
            this.btnSentMail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSentMail.CausesValidation = false;
            this.btnSentMail.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSentMail.Disabled = false;
            this.btnSentMail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSentMail.Hidden = false;
            this.btnSentMail.Location = new System.Drawing.Point(18, 417);
            this.btnSentMail.Name = "btnSentMail";
            this.btnSentMail.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSentMail.Size = new System.Drawing.Size(110, 24);
            this.btnSentMail.TabIndex = 3;
            this.btnSentMail.Text = "Sent Mail";
            this.btnSentMail.ThemeName = "ControlDefault";
            this.btnSentMail.ToolTipText = "";
            // 
            // PageView
            // 
            this.PageView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PageView.Controls.Add(this.pgAddresses);
            this.PageView.Controls.Add(this.pgMessage);
            this.PageView.Controls.Add(this.pgAttachments);
            this.PageView.DefaultPage = this.pgMessage;
            this.PageView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.PageView.Location = new System.Drawing.Point(5, 6);
            this.PageView.Margin = new System.Windows.Forms.Padding(0);
            this.PageView.Name = "PageView";
            // 
            // PageView.RootElement
            // 
            this.PageView.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.PageView.SelectedPage = this.pgMessage;
            this.PageView.Size = new System.Drawing.Size(801, 394);
            this.PageView.TabIndex = 4;
            this.PageView.ThemeName = "ControlDefault";
            // 
            // pgAddresses
            // 
            this.pgAddresses.Controls.Add(this.ucAddresses);
            this.pgAddresses.Description = null;
            this.pgAddresses.ItemSize = new System.Drawing.SizeF(65F, 26F);
            this.pgAddresses.Location = new System.Drawing.Point(5, 30);
            this.pgAddresses.Name = "pgAddresses";
            this.pgAddresses.Size = new System.Drawing.Size(791, 359);
            this.pgAddresses.Text = "Addresses";
            this.pgAddresses.Title = "Addresses";
            // 
            // ucAddresses
            // 
            this.ucAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddresses.Location = new System.Drawing.Point(0, 0);
            this.ucAddresses.Margin = new System.Windows.Forms.Padding(0);
            this.ucAddresses.Name = "ucAddresses";
            this.ucAddresses.Size = new System.Drawing.Size(791, 359);
            this.ucAddresses.TabIndex = 0;
            // 
            // pgMessage
            // 
            this.pgMessage.Controls.Add(this.ucMessage);
            this.pgMessage.Description = null;
            this.pgMessage.ItemSize = new System.Drawing.SizeF(60F, 26F);
            this.pgMessage.Location = new System.Drawing.Point(5, 30);
            this.pgMessage.Name = "pgMessage";
            this.pgMessage.Size = new System.Drawing.Size(791, 359);
            this.pgMessage.Text = "Message";
            this.pgMessage.Title = "Message";
            // 
            // ucMessage
            // 
            this.ucMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMessage.Location = new System.Drawing.Point(0, 0);
            this.ucMessage.MinimumSize = new System.Drawing.Size(616, 161);
            this.ucMessage.Name = "ucMessage";
            this.ucMessage.Size = new System.Drawing.Size(791, 359);
            this.ucMessage.TabIndex = 0;
            // 
            // pgAttachments
            // 
            this.pgAttachments.Controls.Add(this.ucAttachments);
            this.pgAttachments.ItemSize = new System.Drawing.SizeF(77F, 26F);
            this.pgAttachments.Location = new System.Drawing.Point(5, 30);
            this.pgAttachments.Name = "pgAttachments";
            this.pgAttachments.Size = new System.Drawing.Size(819, 556);
            this.pgAttachments.Text = "Attachments";
            // 
            // ucAttachments
            // 
            this.ucAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAttachments.Location = new System.Drawing.Point(0, 0);
            this.ucAttachments.Name = "ucAttachments";
            this.ucAttachments.Size = new System.Drawing.Size(819, 556);
            this.ucAttachments.TabIndex = 0;
            // 
            // EmailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(810, 455);
            this.Controls.Add(this.PageView);
            this.Controls.Add(this.btnSentMail);
            this.Controls.Add(this.btnClose);
            this.Name = "EmailView";
            this.Text = "Send Email";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSentMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
            this.PageView.ResumeLayout(false);
            this.pgAddresses.ResumeLayout(false);
            this.pgMessage.ResumeLayout(false);
            this.pgAttachments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtButton btnClose;
        private MtButton btnSentMail;
        private MtPageStripView PageView;
        private RadPageViewPage pgAddresses;
        private RadPageViewPage pgMessage;
        private RadPageViewPage pgAttachments;
        private EmailAddressPageUserControl ucAddresses;
        private EmailMessagePageUserControl ucMessage;
        private EmailAttachmentPageUserControl ucAttachments;
    }
}
