using System.ComponentModel;
using System.Windows.Forms;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.Views.Email {
    partial class SentMailListView {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btnReloadEmail = new prironor.Shared.CustomControls.MtButton();
            this.ucChild = new prironor.Client.Common.UserControls.Email.SentMailChildUserControl();
            this.ucParent = new prironor.Client.Common.UserControls.Email.SentMailParentUserControl();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btnReloadEmail)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(567, 466);
            // 
            // btnReloadEmail
            // 
            this.btnReloadEmail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnReloadEmail.CausesValidation = false;
            this.btnReloadEmail.Disabled = false;
            this.btnReloadEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnReloadEmail.Hidden = false;
            this.btnReloadEmail.Location = new System.Drawing.Point(12, 466);
            this.btnReloadEmail.Name = "btnReloadEmail";
            this.btnReloadEmail.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnReloadEmail.Size = new System.Drawing.Size(130, 24);
            this.btnReloadEmail.TabIndex = 6;
            this.btnReloadEmail.Text = "Copy as New Email";
            this.btnReloadEmail.ThemeName = "ControlDefault";
            this.btnReloadEmail.ToolTipText = "";
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 217);
            this.ucChild.MinimumSize = new System.Drawing.Size(793, 261);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(793, 261);
            this.ucChild.TabIndex = 13;
            // 
            // ucParent
            // 
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(793, 191);
            this.ucParent.TabIndex = 12;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 207);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(799, 2);
            this.mtSeparatorHorz1.TabIndex = 11;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(809, 457);
            this.mtTableLayoutPanel1.TabIndex = 14;
            // 
            // SentMailListView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(809, 500);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Controls.Add(this.btnReloadEmail);
            this.MinimumSize = new System.Drawing.Size(817, 530);
            this.Name = "SentMailListView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnReloadEmail, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnReloadEmail)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtButton btnReloadEmail;
        private UserControls.Email.SentMailChildUserControl ucChild;
        private UserControls.Email.SentMailParentUserControl ucParent;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtTableLayoutPanel mtTableLayoutPanel1;
    }
}
