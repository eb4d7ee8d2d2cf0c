using prironor.Client.Common.UserControls.Address;
using prironor.Shared.CustomControls;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls {
	partial class MemberTabGeneralUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberTabGeneralUserControl));
			this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbWebsite = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbDisplayId = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbAltName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbCompanyName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbSuffix = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbLastName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbMiddleName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbFirstName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbPrefix = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbWorkPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbWorkExtension = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddWorkPhoneType = new prironor.Shared.CustomControls.MtComboBox();
			this.tbOtherPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddOtherPhoneType = new prironor.Shared.CustomControls.MtComboBox();
			this.ucAddressPageView = new prironor.Client.Common.UserControls.Address.AddressPageViewUserControl();
			this.lblDisplayId = new prironor.Shared.CustomControls.MtLabel();
			this.lblFullName = new prironor.Shared.CustomControls.MtLabel();
			this.lblCompanyName = new prironor.Shared.CustomControls.MtLabel();
			this.lblAltName = new prironor.Shared.CustomControls.MtLabel();
			this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
			this.lblWorkPhone = new prironor.Shared.CustomControls.MtLabel();
			this.lblOtherPhone = new prironor.Shared.CustomControls.MtLabel();
			this.lblEmailAddress = new prironor.Shared.CustomControls.MtLabel();
			this.lblWebsite = new prironor.Shared.CustomControls.MtLabel();
			this.lblComments = new prironor.Shared.CustomControls.MtLabel();
			this.lblWorkPhoneType = new prironor.Shared.CustomControls.MtLabel();
			this.lblOtherPhoneType = new prironor.Shared.CustomControls.MtLabel();
			this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
			this.btnOpenWebsite = new prironor.Shared.UserControls.OpenWebsiteButton();
			this.btnOpenSentMail = new prironor.Shared.UserControls.OpenSentMailButton();
			this.btnSendEmail = new prironor.Shared.UserControls.SendEmailButton();
			this.lblSystemId = new prironor.Shared.CustomControls.MtLabel();
			this.SubPages = new prironor.Shared.CustomControls.MtPageStripView();
			this.btnDateStamp = new prironor.Shared.UserControls.InsertDateStampButton();
			this.lblLastUpdate = new prironor.Shared.CustomControls.MtLabel();
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAltName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkExtension)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddWorkPhoneType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFullName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAltName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmailAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhoneType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenSentMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSystemId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SubPages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastUpdate)).BeginInit();
			this.SuspendLayout();
			// 
			// tbComments
			// 
			this.tbComments.AcceptsReturn = true;
			this.tbComments.Disabled = false;
			this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbComments.IsReadOnlyMt = false;
			this.tbComments.Location = new System.Drawing.Point(102, 492);
			this.tbComments.MaxLength = 65535;
			this.tbComments.Multiline = true;
			this.tbComments.Name = "tbComments";
			this.tbComments.ShowNullText = true;
			this.tbComments.Size = new System.Drawing.Size(483, 98);
			this.tbComments.TabIndex = 19;
			this.tbComments.ThemeName = "ControlDefault";
			this.tbComments.ToolTipText = null;
			// 
			// tbWebsite
			// 
			this.tbWebsite.Disabled = false;
			this.tbWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbWebsite.IsReadOnlyMt = false;
			this.tbWebsite.Location = new System.Drawing.Point(102, 466);
			this.tbWebsite.MaxLength = 255;
			this.tbWebsite.Name = "tbWebsite";
			this.tbWebsite.ShowNullText = true;
			this.tbWebsite.Size = new System.Drawing.Size(350, 20);
			this.tbWebsite.TabIndex = 17;
			this.tbWebsite.ThemeName = "ControlDefault";
			this.tbWebsite.ToolTipText = null;
			// 
			// tbEmail
			// 
			this.tbEmail.Disabled = false;
			this.tbEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbEmail.IsReadOnlyMt = false;
			this.tbEmail.Location = new System.Drawing.Point(102, 440);
			this.tbEmail.MaxLength = 250;
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.ShowNullText = true;
			this.tbEmail.Size = new System.Drawing.Size(444, 20);
			this.tbEmail.TabIndex = 14;
			this.tbEmail.ThemeName = "ControlDefault";
			this.tbEmail.ToolTipText = null;
			// 
			// tbDisplayId
			// 
			this.tbDisplayId.Disabled = false;
			this.tbDisplayId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbDisplayId.IsReadOnlyMt = false;
			this.tbDisplayId.Location = new System.Drawing.Point(102, 85);
			this.tbDisplayId.MaxLength = 100;
			this.tbDisplayId.Name = "tbDisplayId";
			this.tbDisplayId.ShowNullText = true;
			this.tbDisplayId.Size = new System.Drawing.Size(196, 20);
			this.tbDisplayId.TabIndex = 7;
			this.tbDisplayId.ThemeName = "ControlDefault";
			this.tbDisplayId.ToolTipText = null;
			// 
			// tbAltName
			// 
			this.tbAltName.Disabled = false;
			this.tbAltName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbAltName.IsReadOnlyMt = false;
			this.tbAltName.Location = new System.Drawing.Point(102, 59);
			this.tbAltName.MaxLength = 100;
			this.tbAltName.Name = "tbAltName";
			this.tbAltName.ShowNullText = true;
			this.tbAltName.Size = new System.Drawing.Size(509, 20);
			this.tbAltName.TabIndex = 6;
			this.tbAltName.ThemeName = "ControlDefault";
			this.tbAltName.ToolTipText = null;
			// 
			// tbCompanyName
			// 
			this.tbCompanyName.CausesValidation = false;
			this.tbCompanyName.Disabled = false;
			this.tbCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbCompanyName.IsReadOnlyMt = false;
			this.tbCompanyName.Location = new System.Drawing.Point(102, 33);
			this.tbCompanyName.MaxLength = 100;
			this.tbCompanyName.Name = "tbCompanyName";
			this.tbCompanyName.ShowNullText = true;
			this.tbCompanyName.Size = new System.Drawing.Size(509, 20);
			this.tbCompanyName.TabIndex = 5;
			this.tbCompanyName.ThemeName = "ControlDefault";
			this.tbCompanyName.ToolTipText = null;
			// 
			// tbSuffix
			// 
			this.tbSuffix.CausesValidation = false;
			this.tbSuffix.Disabled = false;
			this.tbSuffix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbSuffix.IsReadOnlyMt = false;
			this.tbSuffix.Location = new System.Drawing.Point(543, 7);
			this.tbSuffix.MaxLength = 100;
			this.tbSuffix.Name = "tbSuffix";
			this.tbSuffix.NullText = "Suffix";
			this.tbSuffix.ShowNullText = true;
			this.tbSuffix.Size = new System.Drawing.Size(68, 20);
			this.tbSuffix.TabIndex = 4;
			this.tbSuffix.ThemeName = "ControlDefault";
			this.tbSuffix.ToolTipText = null;
			// 
			// tbLastName
			// 
			this.tbLastName.CausesValidation = false;
			this.tbLastName.Disabled = false;
			this.tbLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbLastName.IsReadOnlyMt = false;
			this.tbLastName.Location = new System.Drawing.Point(374, 7);
			this.tbLastName.MaxLength = 100;
			this.tbLastName.Name = "tbLastName";
			this.tbLastName.NullText = "Last Name";
			this.tbLastName.ShowNullText = true;
			this.tbLastName.Size = new System.Drawing.Size(163, 20);
			this.tbLastName.TabIndex = 3;
			this.tbLastName.ThemeName = "ControlDefault";
			this.tbLastName.ToolTipText = null;
			// 
			// tbMiddleName
			// 
			this.tbMiddleName.CausesValidation = false;
			this.tbMiddleName.Disabled = false;
			this.tbMiddleName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbMiddleName.IsReadOnlyMt = false;
			this.tbMiddleName.Location = new System.Drawing.Point(267, 7);
			this.tbMiddleName.MaxLength = 100;
			this.tbMiddleName.Name = "tbMiddleName";
			this.tbMiddleName.NullText = "Middle Name";
			this.tbMiddleName.ShowNullText = true;
			this.tbMiddleName.Size = new System.Drawing.Size(101, 20);
			this.tbMiddleName.TabIndex = 2;
			this.tbMiddleName.ThemeName = "ControlDefault";
			this.tbMiddleName.ToolTipText = null;
			// 
			// tbFirstName
			// 
			this.tbFirstName.CausesValidation = false;
			this.tbFirstName.Disabled = false;
			this.tbFirstName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbFirstName.IsReadOnlyMt = false;
			this.tbFirstName.Location = new System.Drawing.Point(160, 7);
			this.tbFirstName.MaxLength = 100;
			this.tbFirstName.Name = "tbFirstName";
			this.tbFirstName.NullText = "First Name";
			this.tbFirstName.ShowNullText = true;
			this.tbFirstName.Size = new System.Drawing.Size(101, 20);
			this.tbFirstName.TabIndex = 1;
			this.tbFirstName.ThemeName = "ControlDefault";
			this.tbFirstName.ToolTipText = null;
			// 
			// tbPrefix
			// 
			this.tbPrefix.CausesValidation = false;
			this.tbPrefix.Disabled = false;
			this.tbPrefix.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbPrefix.IsReadOnlyMt = false;
			this.tbPrefix.Location = new System.Drawing.Point(102, 7);
			this.tbPrefix.MaxLength = 100;
			this.tbPrefix.Name = "tbPrefix";
			this.tbPrefix.NullText = "Prefix";
			this.tbPrefix.ShowNullText = true;
			this.tbPrefix.Size = new System.Drawing.Size(52, 20);
			this.tbPrefix.TabIndex = 0;
			this.tbPrefix.ThemeName = "ControlDefault";
			this.tbPrefix.ToolTipText = null;
			// 
			// tbWorkPhone
			// 
			this.tbWorkPhone.Disabled = false;
			this.tbWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbWorkPhone.IsReadOnlyMt = false;
			this.tbWorkPhone.Location = new System.Drawing.Point(102, 388);
			this.tbWorkPhone.MaxLength = 100;
			this.tbWorkPhone.Name = "tbWorkPhone";
			this.tbWorkPhone.ShowNullText = true;
			this.tbWorkPhone.Size = new System.Drawing.Size(119, 20);
			this.tbWorkPhone.TabIndex = 9;
			this.tbWorkPhone.ThemeName = "ControlDefault";
			this.tbWorkPhone.ToolTipText = null;
			// 
			// tbWorkExtension
			// 
			this.tbWorkExtension.Disabled = false;
			this.tbWorkExtension.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbWorkExtension.IsReadOnlyMt = false;
			this.tbWorkExtension.Location = new System.Drawing.Point(227, 388);
			this.tbWorkExtension.MaxLength = 100;
			this.tbWorkExtension.Name = "tbWorkExtension";
			this.tbWorkExtension.NullText = "Ext";
			this.tbWorkExtension.ShowNullText = true;
			this.tbWorkExtension.Size = new System.Drawing.Size(46, 20);
			this.tbWorkExtension.TabIndex = 10;
			this.tbWorkExtension.ThemeName = "ControlDefault";
			this.tbWorkExtension.ToolTipText = null;
			// 
			// ddWorkPhoneType
			// 
			this.ddWorkPhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddWorkPhoneType.AutoSelectDefaultWhenCleared = true;
			this.ddWorkPhoneType.AutoSize = false;
			this.ddWorkPhoneType.DefaultItemsCountInDropDown = 20;
			this.ddWorkPhoneType.Disabled = false;
			this.ddWorkPhoneType.DropDownAnimationEnabled = true;
			this.ddWorkPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddWorkPhoneType.Location = new System.Drawing.Point(319, 388);
			this.ddWorkPhoneType.MaxDropDownItems = 20;
			this.ddWorkPhoneType.Name = "ddWorkPhoneType";
			this.ddWorkPhoneType.Size = new System.Drawing.Size(96, 20);
			this.ddWorkPhoneType.TabIndex = 11;
			this.ddWorkPhoneType.ThemeName = "ControlDefault";
			this.ddWorkPhoneType.ToolTipText = null;
			// 
			// tbOtherPhone
			// 
			this.tbOtherPhone.Disabled = false;
			this.tbOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbOtherPhone.IsReadOnlyMt = false;
			this.tbOtherPhone.Location = new System.Drawing.Point(102, 414);
			this.tbOtherPhone.MaxLength = 100;
			this.tbOtherPhone.Name = "tbOtherPhone";
			this.tbOtherPhone.ShowNullText = true;
			this.tbOtherPhone.Size = new System.Drawing.Size(119, 20);
			this.tbOtherPhone.TabIndex = 12;
			this.tbOtherPhone.ThemeName = "ControlDefault";
			this.tbOtherPhone.ToolTipText = null;
			// 
			// ddOtherPhoneType
			// 
			this.ddOtherPhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddOtherPhoneType.AutoSelectDefaultWhenCleared = true;
			this.ddOtherPhoneType.AutoSize = false;
			this.ddOtherPhoneType.DefaultItemsCountInDropDown = 20;
			this.ddOtherPhoneType.Disabled = false;
			this.ddOtherPhoneType.DropDownAnimationEnabled = true;
			this.ddOtherPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddOtherPhoneType.Location = new System.Drawing.Point(319, 414);
			this.ddOtherPhoneType.MaxDropDownItems = 20;
			this.ddOtherPhoneType.Name = "ddOtherPhoneType";
			this.ddOtherPhoneType.Size = new System.Drawing.Size(96, 20);
			this.ddOtherPhoneType.TabIndex = 13;
			this.ddOtherPhoneType.ThemeName = "ControlDefault";
			this.ddOtherPhoneType.ToolTipText = null;
			// 
			// ucAddressPageView
			// 
			this.ucAddressPageView.Location = new System.Drawing.Point(102, 111);
			this.ucAddressPageView.Name = "ucAddressPageView";
			this.ucAddressPageView.Size = new System.Drawing.Size(510, 271);
			this.ucAddressPageView.TabIndex = 8;
			// 
			// lblDisplayId
			// 
			this.lblDisplayId.AutoSize = false;
			this.lblDisplayId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDisplayId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblDisplayId.Location = new System.Drawing.Point(8, 85);
			this.lblDisplayId.Name = "lblDisplayId";
			this.lblDisplayId.Size = new System.Drawing.Size(90, 20);
			this.lblDisplayId.TabIndex = 164;
			this.lblDisplayId.Text = "Member ID";
			this.lblDisplayId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDisplayId.ThemeName = "ControlDefault";
			this.lblDisplayId.ToolTipText = null;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = false;
			this.lblFullName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblFullName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblFullName.Location = new System.Drawing.Point(8, 7);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(90, 20);
			this.lblFullName.TabIndex = 165;
			this.lblFullName.Text = "Full Name";
			this.lblFullName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFullName.ThemeName = "ControlDefault";
			this.lblFullName.ToolTipText = null;
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.AutoSize = false;
			this.lblCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCompanyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblCompanyName.Location = new System.Drawing.Point(8, 33);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(90, 20);
			this.lblCompanyName.TabIndex = 166;
			this.lblCompanyName.Text = "Company";
			this.lblCompanyName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCompanyName.ThemeName = "ControlDefault";
			this.lblCompanyName.ToolTipText = null;
			// 
			// lblAltName
			// 
			this.lblAltName.AutoSize = false;
			this.lblAltName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAltName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblAltName.Location = new System.Drawing.Point(8, 59);
			this.lblAltName.Name = "lblAltName";
			this.lblAltName.Size = new System.Drawing.Size(90, 20);
			this.lblAltName.TabIndex = 167;
			this.lblAltName.Text = "Alt Name";
			this.lblAltName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAltName.ThemeName = "ControlDefault";
			this.lblAltName.ToolTipText = null;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = false;
			this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblAddress.Location = new System.Drawing.Point(8, 131);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(90, 20);
			this.lblAddress.TabIndex = 168;
			this.lblAddress.Text = "Address";
			this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAddress.ThemeName = "ControlDefault";
			this.lblAddress.ToolTipText = null;
			// 
			// lblWorkPhone
			// 
			this.lblWorkPhone.AutoSize = false;
			this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblWorkPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblWorkPhone.Location = new System.Drawing.Point(8, 390);
			this.lblWorkPhone.Name = "lblWorkPhone";
			this.lblWorkPhone.Size = new System.Drawing.Size(90, 20);
			this.lblWorkPhone.TabIndex = 169;
			this.lblWorkPhone.Text = "Work Phone";
			this.lblWorkPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWorkPhone.ThemeName = "ControlDefault";
			this.lblWorkPhone.ToolTipText = null;
			// 
			// lblOtherPhone
			// 
			this.lblOtherPhone.AutoSize = false;
			this.lblOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblOtherPhone.Location = new System.Drawing.Point(8, 414);
			this.lblOtherPhone.Name = "lblOtherPhone";
			this.lblOtherPhone.Size = new System.Drawing.Size(90, 20);
			this.lblOtherPhone.TabIndex = 170;
			this.lblOtherPhone.Text = "Other Phone";
			this.lblOtherPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhone.ThemeName = "ControlDefault";
			this.lblOtherPhone.ToolTipText = null;
			// 
			// lblEmailAddress
			// 
			this.lblEmailAddress.AutoSize = false;
			this.lblEmailAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblEmailAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblEmailAddress.Location = new System.Drawing.Point(8, 440);
			this.lblEmailAddress.Name = "lblEmailAddress";
			this.lblEmailAddress.Size = new System.Drawing.Size(90, 20);
			this.lblEmailAddress.TabIndex = 171;
			this.lblEmailAddress.Text = "Email";
			this.lblEmailAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEmailAddress.ThemeName = "ControlDefault";
			this.lblEmailAddress.ToolTipText = null;
			// 
			// lblWebsite
			// 
			this.lblWebsite.AutoSize = false;
			this.lblWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblWebsite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblWebsite.Location = new System.Drawing.Point(8, 466);
			this.lblWebsite.Name = "lblWebsite";
			this.lblWebsite.Size = new System.Drawing.Size(90, 20);
			this.lblWebsite.TabIndex = 172;
			this.lblWebsite.Text = "Website";
			this.lblWebsite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWebsite.ThemeName = "ControlDefault";
			this.lblWebsite.ToolTipText = null;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = false;
			this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblComments.Location = new System.Drawing.Point(8, 492);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(90, 20);
			this.lblComments.TabIndex = 173;
			this.lblComments.Text = "Comments";
			this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblComments.ThemeName = "ControlDefault";
			this.lblComments.ToolTipText = null;
			// 
			// lblWorkPhoneType
			// 
			this.lblWorkPhoneType.AutoSize = false;
			this.lblWorkPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblWorkPhoneType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblWorkPhoneType.Location = new System.Drawing.Point(279, 388);
			this.lblWorkPhoneType.Name = "lblWorkPhoneType";
			this.lblWorkPhoneType.Size = new System.Drawing.Size(34, 20);
			this.lblWorkPhoneType.TabIndex = 174;
			this.lblWorkPhoneType.Text = "Type";
			this.lblWorkPhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWorkPhoneType.ThemeName = "ControlDefault";
			this.lblWorkPhoneType.ToolTipText = null;
			// 
			// lblOtherPhoneType
			// 
			this.lblOtherPhoneType.AutoSize = false;
			this.lblOtherPhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhoneType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblOtherPhoneType.Location = new System.Drawing.Point(279, 414);
			this.lblOtherPhoneType.Name = "lblOtherPhoneType";
			this.lblOtherPhoneType.Size = new System.Drawing.Size(34, 20);
			this.lblOtherPhoneType.TabIndex = 175;
			this.lblOtherPhoneType.Text = "Type";
			this.lblOtherPhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhoneType.ThemeName = "ControlDefault";
			this.lblOtherPhoneType.ToolTipText = null;
			// 
			// btnStoredComments
			// 
			this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnStoredComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
			this.btnStoredComments.Location = new System.Drawing.Point(590, 568);
			this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnStoredComments.Name = "btnStoredComments";
			this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
			this.btnStoredComments.TabIndex = 21;
			this.btnStoredComments.Text = "loadStoredCommentButton1";
			this.btnStoredComments.ThemeName = "ControlDefault";
			this.btnStoredComments.ToolTipText = "";
			// 
			// btnOpenWebsite
			// 
			this.btnOpenWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenWebsite.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnOpenWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnOpenWebsite.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenWebsite.Image")));
			this.btnOpenWebsite.Location = new System.Drawing.Point(455, 464);
			this.btnOpenWebsite.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnOpenWebsite.Name = "btnOpenWebsite";
			this.btnOpenWebsite.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnOpenWebsite.Size = new System.Drawing.Size(22, 22);
			this.btnOpenWebsite.TabIndex = 18;
			this.btnOpenWebsite.Text = "openWebsiteButton1";
			this.btnOpenWebsite.ThemeName = "ControlDefault";
			this.btnOpenWebsite.ToolTipText = "";
			// 
			// btnOpenSentMail
			// 
			this.btnOpenSentMail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpenSentMail.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnOpenSentMail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnOpenSentMail.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenSentMail.Image")));
			this.btnOpenSentMail.Location = new System.Drawing.Point(575, 439);
			this.btnOpenSentMail.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnOpenSentMail.Name = "btnOpenSentMail";
			this.btnOpenSentMail.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnOpenSentMail.Size = new System.Drawing.Size(22, 22);
			this.btnOpenSentMail.TabIndex = 16;
			this.btnOpenSentMail.Text = "openSentMailButton1";
			this.btnOpenSentMail.ThemeName = "ControlDefault";
			this.btnOpenSentMail.ToolTipText = "";
			// 
			// btnSendEmail
			// 
			this.btnSendEmail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSendEmail.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnSendEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnSendEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnSendEmail.Image")));
			this.btnSendEmail.Location = new System.Drawing.Point(550, 439);
			this.btnSendEmail.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnSendEmail.Name = "btnSendEmail";
			this.btnSendEmail.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnSendEmail.Size = new System.Drawing.Size(22, 22);
			this.btnSendEmail.TabIndex = 15;
			this.btnSendEmail.Text = "sendEmailButton1";
			this.btnSendEmail.ThemeName = "ControlDefault";
			this.btnSendEmail.ToolTipText = "";
			// 
			// lblSystemId
			// 
			this.lblSystemId.AutoSize = false;
			this.lblSystemId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblSystemId.Location = new System.Drawing.Point(520, 85);
			this.lblSystemId.Name = "lblSystemId";
			this.lblSystemId.Size = new System.Drawing.Size(91, 20);
			this.lblSystemId.TabIndex = 182;
			this.lblSystemId.Text = "(SystemId)";
			this.lblSystemId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSystemId.ThemeName = "ControlDefault";
			this.lblSystemId.ToolTipText = null;
			// 
			// SubPages
			// 
			this.SubPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.SubPages.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.SubPages.Location = new System.Drawing.Point(626, 7);
			this.SubPages.Margin = new System.Windows.Forms.Padding(0);
			this.SubPages.Name = "SubPages";
			this.SubPages.Size = new System.Drawing.Size(314, 583);
			this.SubPages.TabIndex = 22;
			this.SubPages.ThemeName = "ControlDefault";
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.SubPages.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.ItemList;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.SubPages.GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
			// 
			// btnDateStamp
			// 
			this.btnDateStamp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDateStamp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnDateStamp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnDateStamp.Image = ((System.Drawing.Image)(resources.GetObject("btnDateStamp.Image")));
			this.btnDateStamp.Location = new System.Drawing.Point(590, 542);
			this.btnDateStamp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnDateStamp.Name = "btnDateStamp";
			this.btnDateStamp.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnDateStamp.Size = new System.Drawing.Size(22, 22);
			this.btnDateStamp.TabIndex = 20;
			this.btnDateStamp.Text = "insertDateStampButton1";
			this.btnDateStamp.ThemeName = "ControlDefault";
			this.btnDateStamp.ToolTipText = "";
			// 
			// lblLastUpdate
			// 
			this.lblLastUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastUpdate.AutoSize = false;
			this.lblLastUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblLastUpdate.Location = new System.Drawing.Point(626, 596);
			this.lblLastUpdate.Name = "lblLastUpdate";
			this.lblLastUpdate.Size = new System.Drawing.Size(314, 20);
			this.lblLastUpdate.TabIndex = 183;
			this.lblLastUpdate.Text = "Last Update: Never";
			this.lblLastUpdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblLastUpdate.ThemeName = "ControlDefault";
			this.lblLastUpdate.ToolTipText = null;
			// 
			// MemberTabGeneralUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblLastUpdate);
			this.Controls.Add(this.btnDateStamp);
			this.Controls.Add(this.SubPages);
			this.Controls.Add(this.lblSystemId);
			this.Controls.Add(this.btnSendEmail);
			this.Controls.Add(this.btnOpenSentMail);
			this.Controls.Add(this.btnOpenWebsite);
			this.Controls.Add(this.btnStoredComments);
			this.Controls.Add(this.lblOtherPhoneType);
			this.Controls.Add(this.lblWorkPhoneType);
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.lblWebsite);
			this.Controls.Add(this.lblEmailAddress);
			this.Controls.Add(this.lblOtherPhone);
			this.Controls.Add(this.lblWorkPhone);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblAltName);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDisplayId);
			this.Controls.Add(this.tbOtherPhone);
			this.Controls.Add(this.ddOtherPhoneType);
			this.Controls.Add(this.tbWorkExtension);
			this.Controls.Add(this.ddWorkPhoneType);
			this.Controls.Add(this.tbWorkPhone);
			this.Controls.Add(this.tbComments);
			this.Controls.Add(this.tbWebsite);
			this.Controls.Add(this.tbEmail);
			this.Controls.Add(this.tbDisplayId);
			this.Controls.Add(this.tbAltName);
			this.Controls.Add(this.tbCompanyName);
			this.Controls.Add(this.tbSuffix);
			this.Controls.Add(this.tbLastName);
			this.Controls.Add(this.tbMiddleName);
			this.Controls.Add(this.tbFirstName);
			this.Controls.Add(this.tbPrefix);
			this.Controls.Add(this.ucAddressPageView);
			this.Name = "MemberTabGeneralUserControl";
			this.Size = new System.Drawing.Size(948, 621);
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAltName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSuffix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrefix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkExtension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddWorkPhoneType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFullName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAltName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmailAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhoneType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenSentMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSystemId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SubPages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastUpdate)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

        private AddressPageViewUserControl ucAddressPageView;
        private MtTextBoxControl tbPrefix;
        private MtTextBoxControl tbFirstName;
        private MtTextBoxControl tbMiddleName;
        private MtTextBoxControl tbLastName;
        private MtTextBoxControl tbSuffix;
        private MtTextBoxControl tbCompanyName;
        private MtTextBoxControl tbAltName;
        private MtTextBoxControl tbDisplayId;
        private MtTextBoxControl tbEmail;
        private MtTextBoxControl tbWebsite;
        private MtTextBoxControl tbComments;
        private MtTextBoxControl tbWorkPhone;
        private MtTextBoxControl tbWorkExtension;
        private MtComboBox ddWorkPhoneType;
        private MtTextBoxControl tbOtherPhone;
        private MtComboBox ddOtherPhoneType;
        private MtLabel lblDisplayId;
        private MtLabel lblFullName;
        private MtLabel lblCompanyName;
        private MtLabel lblAltName;
        private MtLabel lblAddress;
        private MtLabel lblWorkPhone;
        private MtLabel lblOtherPhone;
        private MtLabel lblEmailAddress;
        private MtLabel lblWebsite;
        private MtLabel lblComments;
        private MtLabel lblWorkPhoneType;
        private MtLabel lblOtherPhoneType;
        private LoadStoredCommentButton btnStoredComments;
        private OpenWebsiteButton btnOpenWebsite;
        private OpenSentMailButton btnOpenSentMail;
        private SendEmailButton btnSendEmail;
        private MtLabel lblSystemId;
        private MtPageStripView SubPages;
        private InsertDateStampButton btnDateStamp;
        private MtLabel lblLastUpdate;
    }
}
