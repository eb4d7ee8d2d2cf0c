using prironor.Resources;

namespace prironor.DatabaseToolkit.UserControls {
    partial class CreateDatabaseUserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private prironor.Shared.CustomControls.MtButton btnRun;
        private Shared.CustomControls.MtImageButton pbResultImage;
        private Shared.CustomControls.MtLabelTitle lblResultMessage;
        private prironor.Shared.CustomControls.MtLabelTitle lblTitle;
        private prironor.Shared.CustomControls.MtLabelTitle lblInfo;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDatabaseName;
        private prironor.Shared.CustomControls.MtLabel lblDatabaseName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbUserName;
        private Shared.CustomControls.MtLabel lblUserName;
        private prironor.Shared.CustomControls.MtImageButtonField imgNewPasswordMatch;
        private prironor.Shared.CustomControls.MtLabel lblCreateUsePassword;
        private Shared.CustomControls.MtLabel lblCreatePassword;
        private prironor.Shared.CustomControls.MtTextBoxControl tbConfirmPassword;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPassword;
        private prironor.Shared.CustomControls.MtToggle tgUsePassword;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateDatabaseUserControl));
            this.btnRun = new prironor.Shared.CustomControls.MtButton();
            this.pbResultImage = new Shared.CustomControls.MtImageButton();
            this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbDatabaseName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            this.tbUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblUserName = new Shared.CustomControls.MtLabel();
            this.imgNewPasswordMatch = new prironor.Shared.CustomControls.MtImageButtonField();
            this.lblCreateUsePassword = new prironor.Shared.CustomControls.MtLabel();
            this.lblCreatePassword = new Shared.CustomControls.MtLabel();
            this.tbConfirmPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgUsePassword = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateUsePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreatePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.CausesValidation = false;
            this.btnRun.Disabled = false;
            this.btnRun.Hidden = false;
            this.btnRun.Location = new System.Drawing.Point(122, 225);
            this.btnRun.Name = "btnRun";
            this.btnRun.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnRun.Size = new System.Drawing.Size(110, 24);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "Create Database";
            this.btnRun.ThemeName = "ControlDefault";
            this.btnRun.ToolTipText = "";
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(6, 345);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 29;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(43, 342);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 28;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 30;
            this.lblTitle.Text = "Create Database";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(6, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 63);
            this.lblInfo.TabIndex = 31;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.CausesValidation = false;
            this.tbDatabaseName.Disabled = false;
            this.tbDatabaseName.IsReadOnlyMt = false;
            this.tbDatabaseName.Location = new System.Drawing.Point(122, 105);
            this.tbDatabaseName.MaxLength = 100;
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.ShowNullText = true;
            this.tbDatabaseName.Size = new System.Drawing.Size(254, 20);
            this.tbDatabaseName.TabIndex = 0;
            this.tbDatabaseName.ThemeName = "ControlDefault";
            this.tbDatabaseName.ToolTipText = null;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = false;
            this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseName.Location = new System.Drawing.Point(16, 105);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseName.TabIndex = 33;
            this.lblDatabaseName.Text = "Database Name";
            this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseName.ThemeName = "ControlDefault";
            this.lblDatabaseName.ToolTipText = null;
            // 
            // tbUserName
            // 
            this.tbUserName.CausesValidation = false;
            this.tbUserName.Disabled = false;
            this.tbUserName.IsReadOnlyMt = false;
            this.tbUserName.Location = new System.Drawing.Point(122, 131);
            this.tbUserName.MaxLength = 15;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ShowNullText = true;
            this.tbUserName.Size = new System.Drawing.Size(125, 20);
            this.tbUserName.TabIndex = 1;
            this.tbUserName.ThemeName = "ControlDefault";
            this.tbUserName.ToolTipText = null;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = false;
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(16, 131);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 20);
            this.lblUserName.TabIndex = 39;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ThemeName = "ControlDefault";
            this.lblUserName.ToolTipText = null;
            // 
            // imgNewPasswordMatch
            // 
            this.imgNewPasswordMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgNewPasswordMatch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.imgNewPasswordMatch.Image = ((System.Drawing.Image)(resources.GetObject("imgNewPasswordMatch.Image")));
            this.imgNewPasswordMatch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.imgNewPasswordMatch.Location = new System.Drawing.Point(497, 181);
            this.imgNewPasswordMatch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.imgNewPasswordMatch.Name = "imgNewPasswordMatch";
            this.imgNewPasswordMatch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.imgNewPasswordMatch.Size = new System.Drawing.Size(22, 22);
            this.imgNewPasswordMatch.TabIndex = 66;
            this.imgNewPasswordMatch.TabStop = false;
            this.imgNewPasswordMatch.Text = "mtImageButtonField1";
            this.imgNewPasswordMatch.ThemeName = "ControlDefault";
            this.imgNewPasswordMatch.ToolTipText = "";
            // 
            // lblCreateUsePassword
            // 
            this.lblCreateUsePassword.AutoSize = false;
            this.lblCreateUsePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCreateUsePassword.Location = new System.Drawing.Point(16, 157);
            this.lblCreateUsePassword.Name = "lblCreateUsePassword";
            this.lblCreateUsePassword.Size = new System.Drawing.Size(100, 20);
            this.lblCreateUsePassword.TabIndex = 65;
            this.lblCreateUsePassword.Text = "Use Password";
            this.lblCreateUsePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreateUsePassword.ThemeName = "ControlDefault";
            this.lblCreateUsePassword.ToolTipText = null;
            // 
            // lblCreatePassword
            // 
            this.lblCreatePassword.AutoSize = false;
            this.lblCreatePassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCreatePassword.Location = new System.Drawing.Point(16, 183);
            this.lblCreatePassword.Name = "lblCreatePassword";
            this.lblCreatePassword.Size = new System.Drawing.Size(100, 20);
            this.lblCreatePassword.TabIndex = 64;
            this.lblCreatePassword.Text = "Password";
            this.lblCreatePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreatePassword.ThemeName = "ControlDefault";
            this.lblCreatePassword.ToolTipText = null;
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Disabled = false;
            this.tbConfirmPassword.IsReadOnlyMt = false;
            this.tbConfirmPassword.Location = new System.Drawing.Point(311, 183);
            this.tbConfirmPassword.MaxLength = 100;
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.NullText = "Confirm Password";
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ShowNullText = true;
            this.tbConfirmPassword.Size = new System.Drawing.Size(183, 20);
            this.tbConfirmPassword.TabIndex = 4;
            this.tbConfirmPassword.ToolTipText = null;
            // 
            // tbPassword
            // 
            this.tbPassword.Disabled = false;
            this.tbPassword.IsReadOnlyMt = false;
            this.tbPassword.Location = new System.Drawing.Point(122, 183);
            this.tbPassword.MaxLength = 100;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.NullText = "Password";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(183, 20);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.ToolTipText = null;
            // 
            // tgUsePassword
            // 
            this.tgUsePassword.AllowAnimation = false;
            this.tgUsePassword.Disabled = false;
            this.tgUsePassword.Location = new System.Drawing.Point(122, 157);
            this.tgUsePassword.Name = "tgUsePassword";
            this.tgUsePassword.OffText = "NO";
            this.tgUsePassword.OnText = "YES";
            this.tgUsePassword.Size = new System.Drawing.Size(50, 20);
            this.tgUsePassword.SwitchElasticity = 0.2D;
            this.tgUsePassword.TabIndex = 2;
            this.tgUsePassword.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgUsePassword.ToolTipText = null;
            // 
            // CreateDatabaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.imgNewPasswordMatch);
            this.Controls.Add(this.lblCreateUsePassword);
            this.Controls.Add(this.lblCreatePassword);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tgUsePassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.tbDatabaseName);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.btnRun);
            this.Name = "CreateDatabaseUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNewPasswordMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateUsePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreatePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsePassword)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
