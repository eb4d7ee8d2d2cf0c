namespace prironor.Client.Common.UserControls.Frame
{
    public partial class UsersChildUserControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersChildUserControl));
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblSecurityGroup = new prironor.Shared.CustomControls.MtLabel();
            this.lblUserName = new prironor.Shared.CustomControls.MtLabel();
            this.tbUserName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.ddSecurityGroup = new prironor.Shared.CustomControls.MtComboBox();
            this.tbPassword = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblPassword = new prironor.Shared.CustomControls.MtLabel();
            this.btnChangePassword = new prironor.Shared.UserControls.MoreButton();
            this.btnOpenSecurityGroup = new prironor.Shared.UserControls.MoreButton();
            this.tbRealName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblRealName = new prironor.Shared.CustomControls.MtLabel();
            this.tbAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblPhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
            this.tbPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.groupBox1 = new prironor.Shared.CustomControls.MtGroupBox();
            this.tgActive = new prironor.Shared.CustomControls.MtToggle();
            this.dtCreated = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.dtUpdated = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.dtLastLogin = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblActive = new prironor.Shared.CustomControls.MtLabel();
            this.lblCreated = new prironor.Shared.CustomControls.MtLabel();
            this.lblUpdated = new prironor.Shared.CustomControls.MtLabel();
            this.lblLastLogin = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecurityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSecurityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenSecurityGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRealName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRealName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // tbComments
            // 
            this.tbComments.AutoScroll = true;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(95, 161);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(312, 77);
            this.tbComments.TabIndex = 4;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(21, 161);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(68, 20);
            this.lblComments.TabIndex = 39;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // lblSecurityGroup
            // 
            this.lblSecurityGroup.AutoSize = false;
            this.lblSecurityGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSecurityGroup.ForeColor = System.Drawing.Color.Black;
            this.lblSecurityGroup.Location = new System.Drawing.Point(5, 55);
            this.lblSecurityGroup.Name = "lblSecurityGroup";
            this.lblSecurityGroup.Size = new System.Drawing.Size(89, 20);
            this.lblSecurityGroup.TabIndex = 30;
            this.lblSecurityGroup.Text = "Security Group";
            this.lblSecurityGroup.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSecurityGroup.ThemeName = "ControlDefault";
            this.lblSecurityGroup.ToolTipText = null;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = false;
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(6, 3);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(88, 20);
            this.lblUserName.TabIndex = 47;
            this.lblUserName.Text = "User Name";
            this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUserName.ThemeName = "ControlDefault";
            this.lblUserName.ToolTipText = null;
            // 
            // tbUserName
            // 
            this.tbUserName.IsReadOnlyMt = false;
            this.tbUserName.Location = new System.Drawing.Point(100, 3);
            this.tbUserName.MaxLength = 20;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ShowNullText = true;
            this.tbUserName.Size = new System.Drawing.Size(141, 20);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.ThemeName = "ControlDefault";
            this.tbUserName.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(410, 216);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 5;
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // ddSecurityGroup
            // 
            this.ddSecurityGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddSecurityGroup.AutoSize = false;
            this.ddSecurityGroup.DefaultItemsCountInDropDown = 20;
            this.ddSecurityGroup.Location = new System.Drawing.Point(100, 55);
            this.ddSecurityGroup.MaxDropDownItems = 20;
            this.ddSecurityGroup.Name = "ddSecurityGroup";
            this.ddSecurityGroup.Size = new System.Drawing.Size(180, 20);
            this.ddSecurityGroup.TabIndex = 2;
            this.ddSecurityGroup.ThemeName = "ControlDefault";
            this.ddSecurityGroup.ToolTipText = null;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.SystemColors.Info;
            this.tbPassword.IsReadOnly = true;
            this.tbPassword.IsReadOnlyMt = true;
            this.tbPassword.Location = new System.Drawing.Point(100, 29);
            this.tbPassword.MaxLength = 20;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.ShowNullText = true;
            this.tbPassword.Size = new System.Drawing.Size(141, 20);
            this.tbPassword.TabIndex = 49;
            this.tbPassword.TabStop = false;
            this.tbPassword.ThemeName = "ControlDefault";
            this.tbPassword.ToolTipText = null;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(6, 29);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(88, 20);
            this.lblPassword.TabIndex = 50;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.ThemeName = "ControlDefault";
            this.lblPassword.ToolTipText = null;
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePassword.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnChangePassword.Image = ((System.Drawing.Image)(resources.GetObject("btnChangePassword.Image")));
            this.btnChangePassword.Location = new System.Drawing.Point(244, 29);
            this.btnChangePassword.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnChangePassword.Size = new System.Drawing.Size(22, 22);
            this.btnChangePassword.TabIndex = 1;
            this.btnChangePassword.Text = "moreButton1";
            this.btnChangePassword.ThemeName = "ControlDefault";
            this.btnChangePassword.ToolTipText = "";
            // 
            // btnOpenSecurityGroup
            // 
            this.btnOpenSecurityGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenSecurityGroup.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnOpenSecurityGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenSecurityGroup.Image")));
            this.btnOpenSecurityGroup.Location = new System.Drawing.Point(283, 55);
            this.btnOpenSecurityGroup.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnOpenSecurityGroup.Name = "btnOpenSecurityGroup";
            this.btnOpenSecurityGroup.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnOpenSecurityGroup.Size = new System.Drawing.Size(22, 22);
            this.btnOpenSecurityGroup.TabIndex = 3;
            this.btnOpenSecurityGroup.Text = "moreButton2";
            this.btnOpenSecurityGroup.ThemeName = "ControlDefault";
            this.btnOpenSecurityGroup.ToolTipText = "";
            // 
            // tbRealName
            // 
            this.tbRealName.IsReadOnlyMt = false;
            this.tbRealName.Location = new System.Drawing.Point(94, 20);
            this.tbRealName.MaxLength = 20;
            this.tbRealName.Name = "tbRealName";
            this.tbRealName.ShowNullText = true;
            this.tbRealName.Size = new System.Drawing.Size(312, 20);
            this.tbRealName.TabIndex = 0;
            this.tbRealName.ThemeName = "ControlDefault";
            this.tbRealName.ToolTipText = null;
            // 
            // lblRealName
            // 
            this.lblRealName.AutoSize = false;
            this.lblRealName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRealName.ForeColor = System.Drawing.Color.Black;
            this.lblRealName.Location = new System.Drawing.Point(21, 20);
            this.lblRealName.Name = "lblRealName";
            this.lblRealName.Size = new System.Drawing.Size(67, 20);
            this.lblRealName.TabIndex = 54;
            this.lblRealName.Text = "Name";
            this.lblRealName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRealName.ThemeName = "ControlDefault";
            this.lblRealName.ToolTipText = null;
            // 
            // tbAddress
            // 
            this.tbAddress.AutoScroll = true;
            this.tbAddress.IsReadOnlyMt = false;
            this.tbAddress.Location = new System.Drawing.Point(94, 46);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ShowNullText = true;
            this.tbAddress.Size = new System.Drawing.Size(312, 57);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.ThemeName = "ControlDefault";
            this.tbAddress.ToolTipText = null;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = false;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAddress.ForeColor = System.Drawing.Color.Black;
            this.lblAddress.Location = new System.Drawing.Point(21, 46);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(67, 20);
            this.lblAddress.TabIndex = 56;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ThemeName = "ControlDefault";
            this.lblAddress.ToolTipText = null;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = false;
            this.lblPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPhone.ForeColor = System.Drawing.Color.Black;
            this.lblPhone.Location = new System.Drawing.Point(21, 109);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(67, 20);
            this.lblPhone.TabIndex = 57;
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhone.ThemeName = "ControlDefault";
            this.lblPhone.ToolTipText = null;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(21, 135);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(67, 20);
            this.lblEmail.TabIndex = 58;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmail.ThemeName = "ControlDefault";
            this.lblEmail.ToolTipText = null;
            // 
            // tbPhone
            // 
            this.tbPhone.IsReadOnlyMt = false;
            this.tbPhone.Location = new System.Drawing.Point(94, 109);
            this.tbPhone.MaxLength = 20;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.ShowNullText = true;
            this.tbPhone.Size = new System.Drawing.Size(141, 20);
            this.tbPhone.TabIndex = 2;
            this.tbPhone.ThemeName = "ControlDefault";
            this.tbPhone.ToolTipText = null;
            // 
            // tbEmail
            // 
            this.tbEmail.IsReadOnlyMt = false;
            this.tbEmail.Location = new System.Drawing.Point(95, 135);
            this.tbEmail.MaxLength = 255;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ShowNullText = true;
            this.tbEmail.Size = new System.Drawing.Size(312, 20);
            this.tbEmail.TabIndex = 3;
            this.tbEmail.ThemeName = "ControlDefault";
            this.tbEmail.ToolTipText = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbRealName);
            this.groupBox1.Controls.Add(this.tbEmail);
            this.groupBox1.Controls.Add(this.lblRealName);
            this.groupBox1.Controls.Add(this.tbPhone);
            this.groupBox1.Controls.Add(this.tbAddress);
            this.groupBox1.Controls.Add(this.lblComments);
            this.groupBox1.Controls.Add(this.lblAddress);
            this.groupBox1.Controls.Add(this.tbComments);
            this.groupBox1.Controls.Add(this.lblPhone);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.btnStoredComments);
            this.groupBox1.Location = new System.Drawing.Point(331, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 249);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details";
            // 
            // tgActive
            // 
            this.tgActive.Location = new System.Drawing.Point(100, 81);
            this.tgActive.Name = "tgActive";
            this.tgActive.OffText = "NO";
            this.tgActive.OnText = "YES";
            this.tgActive.Size = new System.Drawing.Size(50, 20);
            this.tgActive.TabIndex = 4;
            this.tgActive.ToolTipText = null;
            // 
            // dtCreated
            // 
            this.dtCreated.AutoSize = false;
            this.dtCreated.BackColor = System.Drawing.SystemColors.Info;
            this.dtCreated.Location = new System.Drawing.Point(100, 169);
            this.dtCreated.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtCreated.Name = "dtCreated";
            this.dtCreated.ReadOnly = true;
            this.dtCreated.Size = new System.Drawing.Size(121, 20);
            this.dtCreated.TabIndex = 63;
            this.dtCreated.TabStop = false;
            this.dtCreated.Text = "01/11/2021 08:12 AM";
            this.dtCreated.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.dtCreated.ToolTipText = null;
            // 
            // dtUpdated
            // 
            this.dtUpdated.AutoSize = false;
            this.dtUpdated.BackColor = System.Drawing.SystemColors.Info;
            this.dtUpdated.Location = new System.Drawing.Point(100, 195);
            this.dtUpdated.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtUpdated.Name = "dtUpdated";
            this.dtUpdated.ReadOnly = true;
            this.dtUpdated.Size = new System.Drawing.Size(121, 20);
            this.dtUpdated.TabIndex = 64;
            this.dtUpdated.TabStop = false;
            this.dtUpdated.Text = "01/11/2021 08:12 AM";
            this.dtUpdated.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.dtUpdated.ToolTipText = null;
            // 
            // dtLastLogin
            // 
            this.dtLastLogin.AutoSize = false;
            this.dtLastLogin.BackColor = System.Drawing.SystemColors.Info;
            this.dtLastLogin.Location = new System.Drawing.Point(100, 221);
            this.dtLastLogin.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtLastLogin.Name = "dtLastLogin";
            this.dtLastLogin.ReadOnly = true;
            this.dtLastLogin.Size = new System.Drawing.Size(121, 20);
            this.dtLastLogin.TabIndex = 65;
            this.dtLastLogin.TabStop = false;
            this.dtLastLogin.Text = "01/11/2021 08:12 AM";
            this.dtLastLogin.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.dtLastLogin.ToolTipText = null;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(6, 81);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(88, 20);
            this.lblActive.TabIndex = 66;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = false;
            this.lblCreated.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCreated.ForeColor = System.Drawing.Color.Black;
            this.lblCreated.Location = new System.Drawing.Point(31, 170);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(63, 20);
            this.lblCreated.TabIndex = 67;
            this.lblCreated.Text = "Created";
            this.lblCreated.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreated.ThemeName = "ControlDefault";
            this.lblCreated.ToolTipText = null;
            // 
            // lblUpdated
            // 
            this.lblUpdated.AutoSize = false;
            this.lblUpdated.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUpdated.ForeColor = System.Drawing.Color.Black;
            this.lblUpdated.Location = new System.Drawing.Point(31, 195);
            this.lblUpdated.Name = "lblUpdated";
            this.lblUpdated.Size = new System.Drawing.Size(63, 20);
            this.lblUpdated.TabIndex = 67;
            this.lblUpdated.Text = "Updated";
            this.lblUpdated.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdated.ThemeName = "ControlDefault";
            this.lblUpdated.ToolTipText = null;
            // 
            // lblLastLogin
            // 
            this.lblLastLogin.AutoSize = false;
            this.lblLastLogin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastLogin.ForeColor = System.Drawing.Color.Black;
            this.lblLastLogin.Location = new System.Drawing.Point(31, 221);
            this.lblLastLogin.Name = "lblLastLogin";
            this.lblLastLogin.Size = new System.Drawing.Size(63, 20);
            this.lblLastLogin.TabIndex = 67;
            this.lblLastLogin.Text = "Last Login";
            this.lblLastLogin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastLogin.ThemeName = "ControlDefault";
            this.lblLastLogin.ToolTipText = null;
            // 
            // UsersChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLastLogin);
            this.Controls.Add(this.lblUpdated);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.dtLastLogin);
            this.Controls.Add(this.dtUpdated);
            this.Controls.Add(this.dtCreated);
            this.Controls.Add(this.tgActive);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOpenSecurityGroup);
            this.Controls.Add(this.btnChangePassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.ddSecurityGroup);
            this.Controls.Add(this.lblSecurityGroup);
            this.Name = "UsersChildUserControl";
            this.Size = new System.Drawing.Size(785, 264);
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecurityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSecurityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenSecurityGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRealName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRealName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastLogin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Shared.CustomControls.MtTextBoxControl tbComments;
        private Shared.CustomControls.MtLabel lblComments;
        private Shared.CustomControls.MtLabel lblSecurityGroup;
        private Shared.CustomControls.MtLabel lblUserName;
        private Shared.CustomControls.MtTextBoxControl tbUserName;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private Shared.CustomControls.MtComboBox ddSecurityGroup;
        private Shared.CustomControls.MtTextBoxControl tbPassword;
        private Shared.CustomControls.MtLabel lblPassword;
        private Shared.UserControls.MoreButton btnChangePassword;
        private Shared.UserControls.MoreButton btnOpenSecurityGroup;
        private Shared.CustomControls.MtTextBoxControl tbRealName;
        private Shared.CustomControls.MtLabel lblRealName;
        private Shared.CustomControls.MtTextBoxControl tbAddress;
        private Shared.CustomControls.MtLabel lblAddress;
        private Shared.CustomControls.MtLabel lblPhone;
        private Shared.CustomControls.MtLabel lblEmail;
        private Shared.CustomControls.MtTextBoxControl tbPhone;
        private Shared.CustomControls.MtTextBoxControl tbEmail;
        private Shared.CustomControls.MtGroupBox groupBox1;
        private Shared.CustomControls.MtToggle tgActive;
        private Shared.CustomControls.MtMaskedEditBox dtCreated;
        private Shared.CustomControls.MtMaskedEditBox dtUpdated;
        private Shared.CustomControls.MtMaskedEditBox dtLastLogin;
        private Shared.CustomControls.MtLabel lblActive;
        private Shared.CustomControls.MtLabel lblCreated;
        private Shared.CustomControls.MtLabel lblUpdated;
        private Shared.CustomControls.MtLabel lblLastLogin;
    }
}
