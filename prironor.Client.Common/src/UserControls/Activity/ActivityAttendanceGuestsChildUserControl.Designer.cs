namespace prironor.Client.Common.UserControls.Activity
{
    partial class ActivityAttendanceGuestsChildUserControl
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

        #region Component Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityAttendanceGuestsChildUserControl));
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblHmPhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.lblGender = new prironor.Shared.CustomControls.MtLabel();
            this.ddGender = new prironor.Shared.CustomControls.MtComboBox();
            this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbHmPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnSendEmail = new prironor.Shared.UserControls.SendEmailButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHmPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHmPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(808, 60);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 100;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // tbName
            // 
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(105, 8);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(322, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.AutoScroll = true;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(516, 5);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(289, 77);
            this.tbComments.TabIndex = 5;
            this.tbComments.ThemeName = "ControlDefault";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(421, 5);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(89, 20);
            this.lblComments.TabIndex = 96;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = false;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAddress.ForeColor = System.Drawing.Color.Black;
            this.lblAddress.Location = new System.Drawing.Point(11, 113);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(89, 20);
            this.lblAddress.TabIndex = 92;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ThemeName = "ControlDefault";
            // 
            // lblHmPhone
            // 
            this.lblHmPhone.AutoSize = false;
            this.lblHmPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHmPhone.ForeColor = System.Drawing.Color.Black;
            this.lblHmPhone.Location = new System.Drawing.Point(10, 61);
            this.lblHmPhone.Name = "lblHmPhone";
            this.lblHmPhone.Size = new System.Drawing.Size(89, 20);
            this.lblHmPhone.TabIndex = 91;
            this.lblHmPhone.Text = "Home Phone";
            this.lblHmPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHmPhone.ThemeName = "ControlDefault";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(10, 35);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(89, 20);
            this.lblEmail.TabIndex = 89;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmail.ThemeName = "ControlDefault";
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(11, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(88, 20);
            this.lblName.TabIndex = 88;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = false;
            this.lblGender.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGender.ForeColor = System.Drawing.Color.Black;
            this.lblGender.Location = new System.Drawing.Point(10, 87);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(89, 20);
            this.lblGender.TabIndex = 87;
            this.lblGender.Text = "Sex";
            this.lblGender.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGender.ThemeName = "ControlDefault";
            // 
            // ddGender
            // 
            this.ddGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGender.AutoSize = false;
            this.ddGender.DefaultItemsCountInDropDown = 20;
            this.ddGender.Location = new System.Drawing.Point(105, 87);
            this.ddGender.MaxDropDownItems = 20;
            this.ddGender.Name = "ddGender";
            this.ddGender.Size = new System.Drawing.Size(94, 20);
            this.ddGender.TabIndex = 3;
            this.ddGender.ThemeName = "ControlDefault";
            // 
            // tbEmail
            // 
            this.tbEmail.IsReadOnlyMt = false;
            this.tbEmail.Location = new System.Drawing.Point(105, 34);
            this.tbEmail.MaxLength = 100;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ShowNullText = true;
            this.tbEmail.Size = new System.Drawing.Size(253, 20);
            this.tbEmail.TabIndex = 1;
            this.tbEmail.ThemeName = "ControlDefault";
            // 
            // tbHmPhone
            // 
            this.tbHmPhone.IsReadOnlyMt = false;
            this.tbHmPhone.Location = new System.Drawing.Point(105, 61);
            this.tbHmPhone.MaxLength = 100;
            this.tbHmPhone.Name = "tbHmPhone";
            this.tbHmPhone.ShowNullText = true;
            this.tbHmPhone.Size = new System.Drawing.Size(118, 20);
            this.tbHmPhone.TabIndex = 2;
            this.tbHmPhone.ThemeName = "ControlDefault";
            // 
            // tbAddress
            // 
            this.tbAddress.IsReadOnlyMt = false;
            this.tbAddress.Location = new System.Drawing.Point(105, 113);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ShowNullText = true;
            this.tbAddress.Size = new System.Drawing.Size(322, 20);
            this.tbAddress.TabIndex = 4;
            this.tbAddress.ThemeName = "ControlDefault";
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendEmail.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnSendEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnSendEmail.Image")));
            this.btnSendEmail.Location = new System.Drawing.Point(361, 32);
            this.btnSendEmail.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSendEmail.Size = new System.Drawing.Size(22, 22);
            this.btnSendEmail.TabIndex = 105;
            this.btnSendEmail.ThemeName = "ControlDefault";
            this.btnSendEmail.ToolTipText = "";
            // 
            // ActivityAttendanceGuestsChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSendEmail);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tbHmPhone);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.ddGender);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblHmPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblGender);
            this.Name = "ActivityGuestsChildUserControl";
            this.Size = new System.Drawing.Size(839, 143);
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHmPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHmPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtLabel lblAddress;
        private prironor.Shared.CustomControls.MtLabel lblHmPhone;
        private prironor.Shared.CustomControls.MtLabel lblEmail;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtLabel lblGender;
        private prironor.Shared.CustomControls.MtComboBox ddGender;
        private prironor.Shared.CustomControls.MtTextBoxControl tbEmail;
        private prironor.Shared.CustomControls.MtTextBoxControl tbHmPhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAddress;
        private prironor.Shared.UserControls.SendEmailButton btnSendEmail;
    }
}
