namespace prironor.Client.Common.UserControls.Frame
{
    partial class LoginUserControl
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginUserControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCustomVersion = new prironor.Shared.CustomControls.MtLabel();
            this.lblVersionInfo = new prironor.Shared.CustomControls.MtLabel();
            this.btnEditProfile = new prironor.Shared.CustomControls.MtImageButtonField();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblForgotPassword = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddDatabase = new prironor.Shared.CustomControls.MtComboBox();
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            this.tbPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnLogin = new prironor.Shared.CustomControls.MtButton();
            this.lblStatusText = new prironor.Shared.CustomControls.MtLabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProfile)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblForgotPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusText)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pbLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblStatusText, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(420, 314);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(11, 10);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(5, 10, 3, 10);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(400, 62);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(3, 85);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(3);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(414, 2);
            this.mtSeparatorHorz1.TabIndex = 18;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblCustomVersion);
            this.panel1.Controls.Add(this.lblVersionInfo);
            this.panel1.Controls.Add(this.btnEditProfile);
            this.panel1.Location = new System.Drawing.Point(3, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 36);
            this.panel1.TabIndex = 17;
            // 
            // lblCustomVersion
            // 
            this.lblCustomVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomVersion.AutoSize = false;
            this.lblCustomVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCustomVersion.ForeColor = System.Drawing.Color.Black;
            this.lblCustomVersion.Location = new System.Drawing.Point(255, 18);
            this.lblCustomVersion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblCustomVersion.Name = "lblCustomVersion";
            this.lblCustomVersion.Size = new System.Drawing.Size(156, 15);
            this.lblCustomVersion.TabIndex = 14;
            this.lblCustomVersion.Text = "Custom";
            this.lblCustomVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustomVersion.ThemeName = "ControlDefault";
            this.lblCustomVersion.ToolTipText = null;
            // 
            // lblVersionInfo
            // 
            this.lblVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersionInfo.AutoSize = false;
            this.lblVersionInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblVersionInfo.ForeColor = System.Drawing.Color.Black;
            this.lblVersionInfo.Location = new System.Drawing.Point(255, 3);
            this.lblVersionInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblVersionInfo.Name = "lblVersionInfo";
            this.lblVersionInfo.Size = new System.Drawing.Size(156, 15);
            this.lblVersionInfo.TabIndex = 13;
            this.lblVersionInfo.Text = "Version";
            this.lblVersionInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersionInfo.ThemeName = "ControlDefault";
            this.lblVersionInfo.ToolTipText = null;
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditProfile.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEditProfile.Image = ((System.Drawing.Image)(resources.GetObject("btnEditProfile.Image")));
            this.btnEditProfile.Location = new System.Drawing.Point(0, 3);
            this.btnEditProfile.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditProfile.Size = new System.Drawing.Size(18, 22);
            this.btnEditProfile.TabIndex = 15;
            this.btnEditProfile.ThemeName = "ControlDefault";
            this.btnEditProfile.ToolTipText = "";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.Controls.Add(this.lblForgotPassword);
            this.panel2.Controls.Add(this.tbUserName);
            this.panel2.Controls.Add(this.ddDatabase);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.tbPassword);
            this.panel2.Controls.Add(this.btnLogin);
            this.panel2.Location = new System.Drawing.Point(15, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(389, 136);
            this.panel2.TabIndex = 17;
            // 
            // lblForgotPassword
            // 
            this.lblForgotPassword.AutoSize = false;
            this.lblForgotPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblForgotPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForgotPassword.ForeColor = System.Drawing.Color.Blue;
            this.lblForgotPassword.Location = new System.Drawing.Point(302, 30);
            this.lblForgotPassword.Name = "lblForgotPassword";
            this.lblForgotPassword.Size = new System.Drawing.Size(70, 44);
            this.lblForgotPassword.TabIndex = 0;
            this.lblForgotPassword.Text = "Forgot Password?";
            this.lblForgotPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblForgotPassword.ThemeName = "ControlDefault";
            this.lblForgotPassword.ToolTipText = null;
            // 
            // tbUserName
            // 
            this.tbUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbUserName.CausesValidation = false;
            this.tbUserName.Disabled = false;
            this.tbUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbUserName.IsReadOnlyMt = false;
            this.tbUserName.Location = new System.Drawing.Point(92, 17);
            this.tbUserName.MaxLength = 100;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.NullText = " User Name";
            this.tbUserName.ShowNullText = true;
            this.tbUserName.Size = new System.Drawing.Size(204, 20);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.ThemeName = "ControlDefault";
            this.tbUserName.ToolTipText = null;
            // 
            // ddDatabase
            // 
            this.ddDatabase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ddDatabase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDatabase.AutoSelectDefaultWhenCleared = true;
            this.ddDatabase.AutoSize = false;
            this.ddDatabase.CausesValidation = false;
            this.ddDatabase.DefaultItemsCountInDropDown = 20;
            this.ddDatabase.Disabled = false;
            this.ddDatabase.DropDownAnimationEnabled = true;
            this.ddDatabase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDatabase.Location = new System.Drawing.Point(92, 69);
            this.ddDatabase.MaxDropDownItems = 20;
            this.ddDatabase.Name = "ddDatabase";
            this.ddDatabase.NullText = "Database";
            this.ddDatabase.Size = new System.Drawing.Size(204, 20);
            this.ddDatabase.TabIndex = 2;
            this.ddDatabase.ThemeName = "ControlDefault";
            this.ddDatabase.ToolTipText = null;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Disabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Hidden = false;
            this.btnCancel.Location = new System.Drawing.Point(197, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // tbPassword
            // 
            this.tbPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbPassword.CausesValidation = false;
            this.tbPassword.Disabled = false;
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPassword.IsReadOnlyMt = false;
            this.tbPassword.Location = new System.Drawing.Point(92, 43);
            this.tbPassword.MaxLength = 100;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.NullText = " Password";
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(204, 20);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.ThemeName = "ControlDefault";
            this.tbPassword.ToolTipText = null;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLogin.CausesValidation = false;
            this.btnLogin.Disabled = false;
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLogin.Hidden = false;
            this.btnLogin.Location = new System.Drawing.Point(81, 104);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLogin.Size = new System.Drawing.Size(110, 24);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Log In";
            this.btnLogin.ThemeName = "ControlDefault";
            this.btnLogin.ToolTipText = "";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusText.AutoSize = false;
            this.lblStatusText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatusText.ForeColor = System.Drawing.Color.Black;
            this.lblStatusText.Location = new System.Drawing.Point(3, 291);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(414, 20);
            this.lblStatusText.TabIndex = 14;
            this.lblStatusText.Text = "Ready...";
            this.lblStatusText.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatusText.ThemeName = "ControlDefault";
            this.lblStatusText.ToolTipText = null;
            // 
            // LoginUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LoginUserControl";
            this.Size = new System.Drawing.Size(420, 314);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditProfile)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblForgotPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private prironor.Shared.CustomControls.MtTextBoxControl tbUserName;
        private prironor.Shared.CustomControls.MtComboBox ddDatabase;
        private prironor.Shared.CustomControls.MtButton btnCancel;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPassword;
        private prironor.Shared.CustomControls.MtButton btnLogin;
        private prironor.Shared.CustomControls.MtLabelTitle lblForgotPassword;
        private prironor.Shared.CustomControls.MtLabel lblStatusText;
        private prironor.Shared.CustomControls.MtLabel lblCustomVersion;
        private prironor.Shared.CustomControls.MtLabel lblVersionInfo;
        private prironor.Shared.CustomControls.MtImageButtonField btnEditProfile;
    }
}
