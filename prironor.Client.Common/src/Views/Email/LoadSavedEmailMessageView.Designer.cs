using System.ComponentModel;
using System.Windows.Forms;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.Views.Email {
    partial class LoadSavedEmailMessageView {

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadSavedEmailMessageView));
            this.btnDeleteMessage = new prironor.Shared.CustomControls.MtImageButton();
            this.btnLoadHtmlMessage = new prironor.Shared.CustomControls.MtImageButton();
            this.ucLoadMessage = new prironor.Client.Common.UserControls.Email.LoadEmailMessageUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadHtmlMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(147, 243);
            this.MainButtonBar.TabIndex = 3;
            // 
            // btnDeleteMessage
            // 
            this.btnDeleteMessage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDeleteMessage.Cursor = Cursors.Hand;
            this.btnDeleteMessage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDeleteMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteMessage.Image")));
            this.btnDeleteMessage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteMessage.Location = new System.Drawing.Point(12, 242);
            this.btnDeleteMessage.Margin = new Padding(0, 2, 2, 2);
            this.btnDeleteMessage.Name = "btnDeleteMessage";
            this.btnDeleteMessage.RootElement.EnableBorderHighlight = false;
            this.btnDeleteMessage.RootElement.EnableFocusBorder = false;
            this.btnDeleteMessage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeleteMessage.Size = new System.Drawing.Size(27, 27);
            this.btnDeleteMessage.TabIndex = 2;
            this.btnDeleteMessage.Text = "mtImageButton1";
            this.btnDeleteMessage.ThemeName = "ControlDefault";
            this.btnDeleteMessage.ToolTipText = "";
            // 
            // btnLoadHtmlMessage
            // 
            this.btnLoadHtmlMessage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnLoadHtmlMessage.Cursor = Cursors.Hand;
            this.btnLoadHtmlMessage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnLoadHtmlMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoadHtmlMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadHtmlMessage.Image")));
            this.btnLoadHtmlMessage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadHtmlMessage.Location = new System.Drawing.Point(41, 242);
            this.btnLoadHtmlMessage.Margin = new Padding(0, 2, 2, 2);
            this.btnLoadHtmlMessage.Name = "btnLoadHtmlMessage";
            this.btnLoadHtmlMessage.RootElement.EnableBorderHighlight = false;
            this.btnLoadHtmlMessage.RootElement.EnableFocusBorder = false;
            this.btnLoadHtmlMessage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLoadHtmlMessage.Size = new System.Drawing.Size(27, 27);
            this.btnLoadHtmlMessage.TabIndex = 3;
            this.btnLoadHtmlMessage.Text = "mtImageButton2";
            this.btnLoadHtmlMessage.ThemeName = "ControlDefault";
            this.btnLoadHtmlMessage.ToolTipText = "";
            // 
            // ucLoadMessage
            // 
            this.ucLoadMessage.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.ucLoadMessage.Location = new System.Drawing.Point(12, 12);
            this.ucLoadMessage.Name = "ucLoadMessage";
            this.ucLoadMessage.Size = new System.Drawing.Size(365, 216);
            this.ucLoadMessage.TabIndex = 4;
            // 
            // LoadSavedEmailMessageView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(389, 281);
            this.Controls.Add(this.ucLoadMessage);
            this.Controls.Add(this.btnLoadHtmlMessage);
            this.Controls.Add(this.btnDeleteMessage);
            this.MinimumSize = new System.Drawing.Size(344, 271);
            this.Name = "LoadSavedEmailMessageView";
            this.Text = "Load Email";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnDeleteMessage, 0);
            this.Controls.SetChildIndex(this.btnLoadHtmlMessage, 0);
            this.Controls.SetChildIndex(this.ucLoadMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadHtmlMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private MtImageButton btnDeleteMessage;
        private MtImageButton btnLoadHtmlMessage;
        private UserControls.Email.LoadEmailMessageUserControl ucLoadMessage;
    }
}
