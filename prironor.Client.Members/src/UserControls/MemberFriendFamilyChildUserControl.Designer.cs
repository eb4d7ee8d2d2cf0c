namespace prironor.Client.Members.UserControls
{
    partial class MemberFriendFamilyChildUserControl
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
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddAssociation = new prironor.Shared.CustomControls.MtComboBox();
            this.dtBirthdate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblAssociation = new prironor.Shared.CustomControls.MtLabel();
            this.lblBirthdate = new prironor.Shared.CustomControls.MtLabel();
            this.ddGender = new prironor.Shared.CustomControls.MtComboBox();
            this.lblGender = new prironor.Shared.CustomControls.MtLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblFullName = new prironor.Shared.CustomControls.MtLabel();
            this.tbSuffix = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbLastName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbMiddleName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFirstName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrefix = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDisplayId = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDisplayId = new prironor.Shared.CustomControls.MtLabel();
            this.tbIceContact = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblIceContact = new prironor.Shared.CustomControls.MtLabel();
            this.tbIcePhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblIcePhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblWorkPhone = new prironor.Shared.CustomControls.MtLabel();
            this.tbWorkPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
            this.tgAllowCheckin = new prironor.Shared.CustomControls.MtToggle();
            this.lblCheckIn = new prironor.Shared.CustomControls.MtLabel();
            this.ucPhoto = new prironor.Client.Common.UserControls.Photo.PhotoUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssociation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIceContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIceContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIcePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIcePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllowCheckin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckIn)).BeginInit();
            this.SuspendLayout();
            // 
            // tbComments
            // 
            this.tbComments.AutoScroll = true;
            this.tbComments.Location = new System.Drawing.Point(100, 213);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(433, 47);
            this.tbComments.TabIndex = 13;
            this.tbComments.ThemeName = "ControlDefault";
            // 
            // ddAssociation
            // 
            this.ddAssociation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAssociation.AutoSize = false;
            this.ddAssociation.DefaultItemsCountInDropDown = 20;
            this.ddAssociation.Location = new System.Drawing.Point(100, 55);
            this.ddAssociation.MaxDropDownItems = 20;
            this.ddAssociation.Name = "ddAssociation";
            this.ddAssociation.Size = new System.Drawing.Size(125, 20);
            this.ddAssociation.TabIndex = 6;
            this.ddAssociation.ThemeName = "ControlDefault";
            // 
            // dtBirthdate
            // 
            this.dtBirthdate.AutoSize = false;
            this.dtBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBirthdate.Location = new System.Drawing.Point(100, 81);
            this.dtBirthdate.Name = "dtBirthdate";
            this.dtBirthdate.Size = new System.Drawing.Size(95, 22);
            this.dtBirthdate.TabIndex = 7;
            this.dtBirthdate.TabStop = false;
            this.dtBirthdate.ThemeName = "ControlDefault";
            this.dtBirthdate.Value = new System.DateTime(((long)(0)));
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(5, 213);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(89, 20);
            this.lblComments.TabIndex = 39;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            // 
            // lblAssociation
            // 
            this.lblAssociation.AutoSize = false;
            this.lblAssociation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssociation.ForeColor = System.Drawing.Color.Black;
            this.lblAssociation.Location = new System.Drawing.Point(5, 55);
            this.lblAssociation.Name = "lblAssociation";
            this.lblAssociation.Size = new System.Drawing.Size(89, 20);
            this.lblAssociation.TabIndex = 30;
            this.lblAssociation.Text = "Association";
            this.lblAssociation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssociation.ThemeName = "ControlDefault";
            // 
            // lblBirthdate
            // 
            this.lblBirthdate.AutoSize = false;
            this.lblBirthdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBirthdate.ForeColor = System.Drawing.Color.Black;
            this.lblBirthdate.Location = new System.Drawing.Point(5, 81);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.Size = new System.Drawing.Size(89, 20);
            this.lblBirthdate.TabIndex = 28;
            this.lblBirthdate.Text = "Birthdate";
            this.lblBirthdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBirthdate.ThemeName = "ControlDefault";
            // 
            // ddGender
            // 
            this.ddGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGender.AutoSize = false;
            this.ddGender.DefaultItemsCountInDropDown = 20;
            this.ddGender.Location = new System.Drawing.Point(100, 109);
            this.ddGender.MaxDropDownItems = 20;
            this.ddGender.Name = "ddGender";
            this.ddGender.Size = new System.Drawing.Size(95, 20);
            this.ddGender.TabIndex = 8;
            this.ddGender.ThemeName = "ControlDefault";
            // 
            // lblGender
            // 
            this.lblGender.AutoSize = false;
            this.lblGender.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGender.ForeColor = System.Drawing.Color.Black;
            this.lblGender.Location = new System.Drawing.Point(5, 109);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(89, 20);
            this.lblGender.TabIndex = 41;
            this.lblGender.Text = "Gender";
            this.lblGender.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGender.ThemeName = "ControlDefault";
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = false;
            this.lblFullName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFullName.ForeColor = System.Drawing.Color.Black;
            this.lblFullName.Location = new System.Drawing.Point(23, 3);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(71, 20);
            this.lblFullName.TabIndex = 171;
            this.lblFullName.Text = "Full Name";
            this.lblFullName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFullName.ThemeName = "ControlDefault";
            // 
            // tbSuffix
            // 
            this.tbSuffix.Location = new System.Drawing.Point(541, 3);
            this.tbSuffix.MaxLength = 100;
            this.tbSuffix.Name = "tbSuffix";
            this.tbSuffix.NullText = "Suffix";
            this.tbSuffix.ShowNullText = true;
            this.tbSuffix.Size = new System.Drawing.Size(68, 20);
            this.tbSuffix.TabIndex = 4;
            this.tbSuffix.ThemeName = "ControlDefault";
            // 
            // tbLastName
            // 
            this.tbLastName.Location = new System.Drawing.Point(372, 3);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.NullText = "Last Name";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(163, 20);
            this.tbLastName.TabIndex = 3;
            this.tbLastName.ThemeName = "ControlDefault";
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.Location = new System.Drawing.Point(265, 3);
            this.tbMiddleName.MaxLength = 100;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.NullText = "Middle Name";
            this.tbMiddleName.ShowNullText = true;
            this.tbMiddleName.Size = new System.Drawing.Size(101, 20);
            this.tbMiddleName.TabIndex = 2;
            this.tbMiddleName.ThemeName = "ControlDefault";
            // 
            // tbFirstName
            // 
            this.tbFirstName.Location = new System.Drawing.Point(158, 3);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.NullText = "First Name";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(101, 20);
            this.tbFirstName.TabIndex = 1;
            this.tbFirstName.ThemeName = "ControlDefault";
            // 
            // tbPrefix
            // 
            this.tbPrefix.Location = new System.Drawing.Point(100, 3);
            this.tbPrefix.MaxLength = 100;
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.NullText = "Prefix";
            this.tbPrefix.ShowNullText = true;
            this.tbPrefix.Size = new System.Drawing.Size(52, 20);
            this.tbPrefix.TabIndex = 0;
            this.tbPrefix.ThemeName = "ControlDefault";
            // 
            // tbDisplayId
            // 
            this.tbDisplayId.Location = new System.Drawing.Point(100, 29);
            this.tbDisplayId.MaxLength = 100;
            this.tbDisplayId.Name = "tbDisplayId";
            this.tbDisplayId.ShowNullText = true;
            this.tbDisplayId.Size = new System.Drawing.Size(125, 20);
            this.tbDisplayId.TabIndex = 5;
            this.tbDisplayId.ThemeName = "ControlDefault";
            // 
            // lblDisplayId
            // 
            this.lblDisplayId.AutoSize = false;
            this.lblDisplayId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDisplayId.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayId.Location = new System.Drawing.Point(48, 29);
            this.lblDisplayId.Name = "lblDisplayId";
            this.lblDisplayId.Size = new System.Drawing.Size(46, 20);
            this.lblDisplayId.TabIndex = 173;
            this.lblDisplayId.Text = "ID";
            this.lblDisplayId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayId.ThemeName = "ControlDefault";
            // 
            // tbIceContact
            // 
            this.tbIceContact.Location = new System.Drawing.Point(100, 135);
            this.tbIceContact.MaxLength = 100;
            this.tbIceContact.Name = "tbIceContact";
            this.tbIceContact.ShowNullText = true;
            this.tbIceContact.Size = new System.Drawing.Size(190, 20);
            this.tbIceContact.TabIndex = 9;
            this.tbIceContact.ThemeName = "ControlDefault";
            // 
            // lblIceContact
            // 
            this.lblIceContact.AutoSize = false;
            this.lblIceContact.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIceContact.ForeColor = System.Drawing.Color.Black;
            this.lblIceContact.Location = new System.Drawing.Point(5, 135);
            this.lblIceContact.Name = "lblIceContact";
            this.lblIceContact.Size = new System.Drawing.Size(89, 20);
            this.lblIceContact.TabIndex = 175;
            this.lblIceContact.Text = "Contact Name";
            this.lblIceContact.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIceContact.ThemeName = "ControlDefault";
            // 
            // tbIcePhone
            // 
            this.tbIcePhone.Location = new System.Drawing.Point(355, 135);
            this.tbIcePhone.MaxLength = 100;
            this.tbIcePhone.Name = "tbIcePhone";
            this.tbIcePhone.ShowNullText = true;
            this.tbIcePhone.Size = new System.Drawing.Size(125, 20);
            this.tbIcePhone.TabIndex = 10;
            this.tbIcePhone.ThemeName = "ControlDefault";
            // 
            // lblIcePhone
            // 
            this.lblIcePhone.AutoSize = false;
            this.lblIcePhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIcePhone.ForeColor = System.Drawing.Color.Black;
            this.lblIcePhone.Location = new System.Drawing.Point(295, 135);
            this.lblIcePhone.Name = "lblIcePhone";
            this.lblIcePhone.Size = new System.Drawing.Size(54, 20);
            this.lblIcePhone.TabIndex = 177;
            this.lblIcePhone.Text = "Phone";
            this.lblIcePhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIcePhone.ThemeName = "ControlDefault";
            // 
            // lblWorkPhone
            // 
            this.lblWorkPhone.AutoSize = false;
            this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWorkPhone.ForeColor = System.Drawing.Color.Black;
            this.lblWorkPhone.Location = new System.Drawing.Point(5, 161);
            this.lblWorkPhone.Name = "lblWorkPhone";
            this.lblWorkPhone.Size = new System.Drawing.Size(89, 20);
            this.lblWorkPhone.TabIndex = 179;
            this.lblWorkPhone.Text = "Work Phone";
            this.lblWorkPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWorkPhone.ThemeName = "ControlDefault";
            // 
            // tbWorkPhone
            // 
            this.tbWorkPhone.Location = new System.Drawing.Point(100, 161);
            this.tbWorkPhone.MaxLength = 100;
            this.tbWorkPhone.Name = "tbWorkPhone";
            this.tbWorkPhone.ShowNullText = true;
            this.tbWorkPhone.Size = new System.Drawing.Size(125, 20);
            this.tbWorkPhone.TabIndex = 11;
            this.tbWorkPhone.ThemeName = "ControlDefault";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(100, 187);
            this.tbEmail.MaxLength = 100;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ShowNullText = true;
            this.tbEmail.Size = new System.Drawing.Size(246, 20);
            this.tbEmail.TabIndex = 12;
            this.tbEmail.ThemeName = "ControlDefault";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(5, 187);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(89, 20);
            this.lblEmail.TabIndex = 181;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmail.ThemeName = "ControlDefault";
            // 
            // tgAllowCheckin
            // 
            this.tgAllowCheckin.Location = new System.Drawing.Point(758, 3);
            this.tgAllowCheckin.Name = "tgAllowCheckin";
            this.tgAllowCheckin.OffText = "NO";
            this.tgAllowCheckin.OnText = "YES";
            this.tgAllowCheckin.Size = new System.Drawing.Size(50, 20);
            this.tgAllowCheckin.TabIndex = 14;
            this.tgAllowCheckin.ThemeName = "ControlDefault";
            // 
            // lblCheckIn
            // 
            this.lblCheckIn.AutoSize = false;
            this.lblCheckIn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheckIn.ForeColor = System.Drawing.Color.Black;
            this.lblCheckIn.Location = new System.Drawing.Point(663, 3);
            this.lblCheckIn.Name = "lblCheckIn";
            this.lblCheckIn.Size = new System.Drawing.Size(89, 20);
            this.lblCheckIn.TabIndex = 183;
            this.lblCheckIn.Text = "Allow Check-In";
            this.lblCheckIn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckIn.ThemeName = "ControlDefault";
            // 
            // ucPhoto
            // 
            this.ucPhoto.Location = new System.Drawing.Point(682, 76);
            this.ucPhoto.Name = "ucPhoto";
            this.ucPhoto.Size = new System.Drawing.Size(133, 184);
            this.ucPhoto.TabIndex = 15;
            // 
            // MemberFriendFamilyChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ucPhoto);
            this.Controls.Add(this.lblCheckIn);
            this.Controls.Add(this.tgAllowCheckin);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lblWorkPhone);
            this.Controls.Add(this.lblIcePhone);
            this.Controls.Add(this.tbWorkPhone);
            this.Controls.Add(this.tbIcePhone);
            this.Controls.Add(this.lblIceContact);
            this.Controls.Add(this.tbIceContact);
            this.Controls.Add(this.lblDisplayId);
            this.Controls.Add(this.tbDisplayId);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.tbSuffix);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbMiddleName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.tbPrefix);
            this.Controls.Add(this.ddGender);
            this.Controls.Add(this.lblGender);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.ddAssociation);
            this.Controls.Add(this.dtBirthdate);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblAssociation);
            this.Controls.Add(this.lblBirthdate);
            this.Name = "MemberFriendFamilyChildUserControl";
            this.Size = new System.Drawing.Size(818, 274);
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssociation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIceContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIceContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIcePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIcePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllowCheckin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckIn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.CustomControls.MtComboBox ddAssociation;
        private prironor.Shared.CustomControls.MtDateBox dtBirthdate;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtLabel lblAssociation;
        private prironor.Shared.CustomControls.MtLabel lblBirthdate;
        private prironor.Shared.CustomControls.MtComboBox ddGender;
        private prironor.Shared.CustomControls.MtLabel lblGender;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblFullName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSuffix;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLastName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMiddleName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFirstName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrefix;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDisplayId;
        private prironor.Shared.CustomControls.MtLabel lblDisplayId;
        private prironor.Shared.CustomControls.MtTextBoxControl tbIceContact;
        private prironor.Shared.CustomControls.MtLabel lblIceContact;
        private prironor.Shared.CustomControls.MtTextBoxControl tbIcePhone;
        private prironor.Shared.CustomControls.MtLabel lblIcePhone;
        private prironor.Shared.CustomControls.MtLabel lblWorkPhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbWorkPhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbEmail;
        private prironor.Shared.CustomControls.MtLabel lblEmail;
        private prironor.Shared.CustomControls.MtToggle tgAllowCheckin;
        private prironor.Shared.CustomControls.MtLabel lblCheckIn;
        private prironor.Client.Common.UserControls.Photo.PhotoUserControl ucPhoto;
    }
}
