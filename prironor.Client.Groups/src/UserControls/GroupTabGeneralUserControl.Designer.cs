namespace prironor.Client.Groups.UserControls
{
	partial class GroupTabGeneralUserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupTabGeneralUserControl));
			this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbWebsite = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbGroupName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbOtherPhone2 = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddOtherPhoneType2 = new prironor.Shared.CustomControls.MtComboBox();
			this.ucAddressPageView = new prironor.Client.Common.UserControls.Address.AddressPageViewUserControl();
			this.lblGroupName = new prironor.Shared.CustomControls.MtLabel();
			this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
			this.lblOtherPhone2 = new prironor.Shared.CustomControls.MtLabel();
			this.lblEmailAddress = new prironor.Shared.CustomControls.MtLabel();
			this.lblWebsite = new prironor.Shared.CustomControls.MtLabel();
			this.lblComments = new prironor.Shared.CustomControls.MtLabelTitle();
			this.lblOtherPhoneType2 = new prironor.Shared.CustomControls.MtLabel();
			this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
			this.btnOpenWebsite = new prironor.Shared.UserControls.OpenWebsiteButton();
			this.btnOpenSentMail = new prironor.Shared.UserControls.OpenSentMailButton();
			this.btnSendEmail = new prironor.Shared.UserControls.SendEmailButton();
			this.lblOtherPhoneType1 = new prironor.Shared.CustomControls.MtLabel();
			this.lblOtherPhone1 = new prironor.Shared.CustomControls.MtLabel();
			this.tbOtherPhone1 = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddOtherPhoneType1 = new prironor.Shared.CustomControls.MtComboBox();
			this.ddGroupType = new prironor.Shared.CustomControls.MtComboBoxEdit();
			this.lblGroupType = new prironor.Shared.CustomControls.MtLabel();
			this.tbContactName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.lblContactName = new prironor.Shared.CustomControls.MtLabel();
			this.tgIncludeInMailings = new prironor.Shared.CustomControls.MtToggle();
			this.dtEstablishedDate = new prironor.Shared.CustomControls.MtDateBox();
			this.lblEstablishedDate = new prironor.Shared.CustomControls.MtLabel();
			this.lblIncludeInMailings = new prironor.Shared.CustomControls.MtLabel();
			this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
			this.lblAutoRelate = new prironor.Shared.CustomControls.MtLabel();
			this.lblYearlyDues = new prironor.Shared.CustomControls.MtLabel();
			this.tgDefault = new prironor.Shared.CustomControls.MtToggle();
			this.tgAutoRelate = new prironor.Shared.CustomControls.MtToggle();
			this.tbYearlyDues = new prironor.Shared.CustomControls.MtMaskedEditBox();
			this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
			this.btnDateStamp = new prironor.Shared.UserControls.InsertDateStampButton();
			this.lblLastUpdate = new prironor.Shared.CustomControls.MtLabel();
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGroupName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmailAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenSentMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbContactName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContactName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgIncludeInMailings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEstablishedDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEstablishedDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIncludeInMailings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAutoRelate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgAutoRelate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbYearlyDues)).BeginInit();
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
			this.tbComments.Location = new System.Drawing.Point(651, 179);
			this.tbComments.MaxLength = 65535;
			this.tbComments.Multiline = true;
			this.tbComments.Name = "tbComments";
			this.tbComments.ShowNullText = true;
			this.tbComments.Size = new System.Drawing.Size(275, 282);
			this.tbComments.TabIndex = 18;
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
			this.tbWebsite.TabIndex = 9;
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
			this.tbEmail.TabIndex = 8;
			this.tbEmail.ThemeName = "ControlDefault";
			this.tbEmail.ToolTipText = null;
			// 
			// tbGroupName
			// 
			this.tbGroupName.Disabled = false;
			this.tbGroupName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbGroupName.IsReadOnlyMt = false;
			this.tbGroupName.Location = new System.Drawing.Point(102, 7);
			this.tbGroupName.MaxLength = 50;
			this.tbGroupName.Name = "tbGroupName";
			this.tbGroupName.ShowNullText = true;
			this.tbGroupName.Size = new System.Drawing.Size(470, 20);
			this.tbGroupName.TabIndex = 0;
			this.tbGroupName.ThemeName = "ControlDefault";
			this.tbGroupName.ToolTipText = null;
			// 
			// tbOtherPhone2
			// 
			this.tbOtherPhone2.Disabled = false;
			this.tbOtherPhone2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbOtherPhone2.IsReadOnlyMt = false;
			this.tbOtherPhone2.Location = new System.Drawing.Point(102, 414);
			this.tbOtherPhone2.MaxLength = 100;
			this.tbOtherPhone2.Name = "tbOtherPhone2";
			this.tbOtherPhone2.ShowNullText = true;
			this.tbOtherPhone2.Size = new System.Drawing.Size(119, 20);
			this.tbOtherPhone2.TabIndex = 6;
			this.tbOtherPhone2.ThemeName = "ControlDefault";
			this.tbOtherPhone2.ToolTipText = null;
			// 
			// ddOtherPhoneType2
			// 
			this.ddOtherPhoneType2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddOtherPhoneType2.AutoSelectDefaultWhenCleared = true;
			this.ddOtherPhoneType2.AutoSize = false;
			this.ddOtherPhoneType2.DefaultItemsCountInDropDown = 20;
			this.ddOtherPhoneType2.Disabled = false;
			this.ddOtherPhoneType2.DropDownAnimationEnabled = true;
			this.ddOtherPhoneType2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddOtherPhoneType2.Location = new System.Drawing.Point(319, 414);
			this.ddOtherPhoneType2.MaxDropDownItems = 20;
			this.ddOtherPhoneType2.Name = "ddOtherPhoneType2";
			this.ddOtherPhoneType2.Size = new System.Drawing.Size(96, 20);
			this.ddOtherPhoneType2.TabIndex = 7;
			this.ddOtherPhoneType2.ThemeName = "ControlDefault";
			this.ddOtherPhoneType2.ToolTipText = null;
			// 
			// ucAddressPageView
			// 
			this.ucAddressPageView.Location = new System.Drawing.Point(102, 111);
			this.ucAddressPageView.Name = "ucAddressPageView";
			this.ucAddressPageView.Size = new System.Drawing.Size(510, 271);
			this.ucAddressPageView.TabIndex = 3;
			// 
			// lblGroupName
			// 
			this.lblGroupName.AutoSize = false;
			this.lblGroupName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblGroupName.ForeColor = System.Drawing.Color.Black;
			this.lblGroupName.Location = new System.Drawing.Point(3, 7);
			this.lblGroupName.Name = "lblGroupName";
			this.lblGroupName.Size = new System.Drawing.Size(95, 20);
			this.lblGroupName.TabIndex = 166;
			this.lblGroupName.Text = "Group Name";
			this.lblGroupName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGroupName.ThemeName = "ControlDefault";
			this.lblGroupName.ToolTipText = null;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = false;
			this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAddress.ForeColor = System.Drawing.Color.Black;
			this.lblAddress.Location = new System.Drawing.Point(25, 111);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(71, 20);
			this.lblAddress.TabIndex = 168;
			this.lblAddress.Text = "Address";
			this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAddress.ThemeName = "ControlDefault";
			this.lblAddress.ToolTipText = null;
			// 
			// lblOtherPhone2
			// 
			this.lblOtherPhone2.AutoSize = false;
			this.lblOtherPhone2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhone2.ForeColor = System.Drawing.Color.Black;
			this.lblOtherPhone2.Location = new System.Drawing.Point(3, 414);
			this.lblOtherPhone2.Name = "lblOtherPhone2";
			this.lblOtherPhone2.Size = new System.Drawing.Size(93, 20);
			this.lblOtherPhone2.TabIndex = 170;
			this.lblOtherPhone2.Text = "Other Phone 2";
			this.lblOtherPhone2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhone2.ThemeName = "ControlDefault";
			this.lblOtherPhone2.ToolTipText = null;
			// 
			// lblEmailAddress
			// 
			this.lblEmailAddress.AutoSize = false;
			this.lblEmailAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblEmailAddress.ForeColor = System.Drawing.Color.Black;
			this.lblEmailAddress.Location = new System.Drawing.Point(25, 440);
			this.lblEmailAddress.Name = "lblEmailAddress";
			this.lblEmailAddress.Size = new System.Drawing.Size(71, 20);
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
			this.lblWebsite.ForeColor = System.Drawing.Color.Black;
			this.lblWebsite.Location = new System.Drawing.Point(25, 466);
			this.lblWebsite.Name = "lblWebsite";
			this.lblWebsite.Size = new System.Drawing.Size(71, 20);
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
			this.lblComments.ForeColor = System.Drawing.Color.Black;
			this.lblComments.Location = new System.Drawing.Point(651, 157);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(71, 20);
			this.lblComments.TabIndex = 173;
			this.lblComments.Text = "Comments";
			this.lblComments.ThemeName = "ControlDefault";
			this.lblComments.ToolTipText = null;
			// 
			// lblOtherPhoneType2
			// 
			this.lblOtherPhoneType2.AutoSize = false;
			this.lblOtherPhoneType2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhoneType2.ForeColor = System.Drawing.Color.Black;
			this.lblOtherPhoneType2.Location = new System.Drawing.Point(279, 414);
			this.lblOtherPhoneType2.Name = "lblOtherPhoneType2";
			this.lblOtherPhoneType2.Size = new System.Drawing.Size(34, 20);
			this.lblOtherPhoneType2.TabIndex = 175;
			this.lblOtherPhoneType2.Text = "Type";
			this.lblOtherPhoneType2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhoneType2.ThemeName = "ControlDefault";
			this.lblOtherPhoneType2.ToolTipText = null;
			// 
			// btnStoredComments
			// 
			this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnStoredComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
			this.btnStoredComments.Location = new System.Drawing.Point(904, 466);
			this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnStoredComments.Name = "btnStoredComments";
			this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
			this.btnStoredComments.TabIndex = 20;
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
			this.btnOpenWebsite.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnOpenWebsite.Size = new System.Drawing.Size(22, 22);
			this.btnOpenWebsite.TabIndex = 179;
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
			this.btnOpenSentMail.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnOpenSentMail.Size = new System.Drawing.Size(22, 22);
			this.btnOpenSentMail.TabIndex = 180;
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
			this.btnSendEmail.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnSendEmail.Size = new System.Drawing.Size(22, 22);
			this.btnSendEmail.TabIndex = 181;
			this.btnSendEmail.Text = "sendEmailButton1";
			this.btnSendEmail.ThemeName = "ControlDefault";
			this.btnSendEmail.ToolTipText = "";
			// 
			// lblOtherPhoneType1
			// 
			this.lblOtherPhoneType1.AutoSize = false;
			this.lblOtherPhoneType1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhoneType1.ForeColor = System.Drawing.Color.Black;
			this.lblOtherPhoneType1.Location = new System.Drawing.Point(279, 388);
			this.lblOtherPhoneType1.Name = "lblOtherPhoneType1";
			this.lblOtherPhoneType1.Size = new System.Drawing.Size(34, 20);
			this.lblOtherPhoneType1.TabIndex = 185;
			this.lblOtherPhoneType1.Text = "Type";
			this.lblOtherPhoneType1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhoneType1.ThemeName = "ControlDefault";
			this.lblOtherPhoneType1.ToolTipText = null;
			// 
			// lblOtherPhone1
			// 
			this.lblOtherPhone1.AutoSize = false;
			this.lblOtherPhone1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhone1.ForeColor = System.Drawing.Color.Black;
			this.lblOtherPhone1.Location = new System.Drawing.Point(3, 388);
			this.lblOtherPhone1.Name = "lblOtherPhone1";
			this.lblOtherPhone1.Size = new System.Drawing.Size(93, 20);
			this.lblOtherPhone1.TabIndex = 184;
			this.lblOtherPhone1.Text = "Other Phone 1";
			this.lblOtherPhone1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhone1.ThemeName = "ControlDefault";
			this.lblOtherPhone1.ToolTipText = null;
			// 
			// tbOtherPhone1
			// 
			this.tbOtherPhone1.Disabled = false;
			this.tbOtherPhone1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbOtherPhone1.IsReadOnlyMt = false;
			this.tbOtherPhone1.Location = new System.Drawing.Point(102, 388);
			this.tbOtherPhone1.MaxLength = 100;
			this.tbOtherPhone1.Name = "tbOtherPhone1";
			this.tbOtherPhone1.ShowNullText = true;
			this.tbOtherPhone1.Size = new System.Drawing.Size(119, 20);
			this.tbOtherPhone1.TabIndex = 4;
			this.tbOtherPhone1.ThemeName = "ControlDefault";
			this.tbOtherPhone1.ToolTipText = null;
			// 
			// ddOtherPhoneType1
			// 
			this.ddOtherPhoneType1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddOtherPhoneType1.AutoSelectDefaultWhenCleared = true;
			this.ddOtherPhoneType1.AutoSize = false;
			this.ddOtherPhoneType1.DefaultItemsCountInDropDown = 20;
			this.ddOtherPhoneType1.Disabled = false;
			this.ddOtherPhoneType1.DropDownAnimationEnabled = true;
			this.ddOtherPhoneType1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddOtherPhoneType1.Location = new System.Drawing.Point(319, 388);
			this.ddOtherPhoneType1.MaxDropDownItems = 20;
			this.ddOtherPhoneType1.Name = "ddOtherPhoneType1";
			this.ddOtherPhoneType1.Size = new System.Drawing.Size(96, 20);
			this.ddOtherPhoneType1.TabIndex = 5;
			this.ddOtherPhoneType1.ThemeName = "ControlDefault";
			this.ddOtherPhoneType1.ToolTipText = null;
			// 
			// ddGroupType
			// 
			this.ddGroupType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddGroupType.AutoSelectDefaultWhenCleared = true;
			this.ddGroupType.AutoSize = false;
			this.ddGroupType.DefaultItemsCountInDropDown = 20;
			this.ddGroupType.Disabled = false;
			this.ddGroupType.DropDownAnimationEnabled = true;
			this.ddGroupType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddGroupType.Location = new System.Drawing.Point(102, 59);
			this.ddGroupType.MaxDropDownItems = 20;
			this.ddGroupType.Name = "ddGroupType";
			this.ddGroupType.Size = new System.Drawing.Size(185, 20);
			this.ddGroupType.TabIndex = 2;
			this.ddGroupType.ThemeName = "ControlDefault";
			this.ddGroupType.ToolTipText = null;
			// 
			// lblGroupType
			// 
			this.lblGroupType.AutoSize = false;
			this.lblGroupType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblGroupType.ForeColor = System.Drawing.Color.Black;
			this.lblGroupType.Location = new System.Drawing.Point(1, 59);
			this.lblGroupType.Name = "lblGroupType";
			this.lblGroupType.Size = new System.Drawing.Size(95, 20);
			this.lblGroupType.TabIndex = 187;
			this.lblGroupType.Text = "Type";
			this.lblGroupType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGroupType.ThemeName = "ControlDefault";
			this.lblGroupType.ToolTipText = null;
			// 
			// tbContactName
			// 
			this.tbContactName.Disabled = false;
			this.tbContactName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbContactName.IsReadOnlyMt = false;
			this.tbContactName.Location = new System.Drawing.Point(102, 33);
			this.tbContactName.MaxLength = 30;
			this.tbContactName.Name = "tbContactName";
			this.tbContactName.ShowNullText = true;
			this.tbContactName.Size = new System.Drawing.Size(350, 20);
			this.tbContactName.TabIndex = 1;
			this.tbContactName.ThemeName = "ControlDefault";
			this.tbContactName.ToolTipText = null;
			// 
			// lblContactName
			// 
			this.lblContactName.AutoSize = false;
			this.lblContactName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblContactName.ForeColor = System.Drawing.Color.Black;
			this.lblContactName.Location = new System.Drawing.Point(3, 33);
			this.lblContactName.Name = "lblContactName";
			this.lblContactName.Size = new System.Drawing.Size(95, 20);
			this.lblContactName.TabIndex = 189;
			this.lblContactName.Text = "Contact Name";
			this.lblContactName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblContactName.ThemeName = "ControlDefault";
			this.lblContactName.ToolTipText = null;
			// 
			// tgIncludeInMailings
			// 
			this.tgIncludeInMailings.AllowAnimation = false;
			this.tgIncludeInMailings.Disabled = false;
			this.tgIncludeInMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgIncludeInMailings.Location = new System.Drawing.Point(761, 36);
			this.tgIncludeInMailings.Name = "tgIncludeInMailings";
			this.tgIncludeInMailings.OffText = "NO";
			this.tgIncludeInMailings.OnText = "YES";
			this.tgIncludeInMailings.Size = new System.Drawing.Size(50, 20);
			this.tgIncludeInMailings.SwitchElasticity = 0.2D;
			this.tgIncludeInMailings.TabIndex = 14;
			this.tgIncludeInMailings.ThemeName = "ControlDefault";
			this.tgIncludeInMailings.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
			this.tgIncludeInMailings.ToolTipText = null;
			// 
			// dtEstablishedDate
			// 
			this.dtEstablishedDate.AutoSize = false;
			this.dtEstablishedDate.Disabled = false;
			this.dtEstablishedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.dtEstablishedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtEstablishedDate.Location = new System.Drawing.Point(761, 8);
			this.dtEstablishedDate.Name = "dtEstablishedDate";
			this.dtEstablishedDate.Size = new System.Drawing.Size(94, 22);
			this.dtEstablishedDate.TabIndex = 13;
			this.dtEstablishedDate.TabStop = false;
			this.dtEstablishedDate.Text = "07/07/2022";
			this.dtEstablishedDate.ThemeName = "ControlDefault";
			this.dtEstablishedDate.ToolTipText = null;
			this.dtEstablishedDate.Value = new System.DateTime(2022, 7, 7, 15, 27, 1, 391);
			// 
			// lblEstablishedDate
			// 
			this.lblEstablishedDate.AutoSize = false;
			this.lblEstablishedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblEstablishedDate.ForeColor = System.Drawing.Color.Black;
			this.lblEstablishedDate.Location = new System.Drawing.Point(660, 9);
			this.lblEstablishedDate.Name = "lblEstablishedDate";
			this.lblEstablishedDate.Size = new System.Drawing.Size(95, 20);
			this.lblEstablishedDate.TabIndex = 192;
			this.lblEstablishedDate.Text = "Date Established";
			this.lblEstablishedDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEstablishedDate.ThemeName = "ControlDefault";
			this.lblEstablishedDate.ToolTipText = null;
			// 
			// lblIncludeInMailings
			// 
			this.lblIncludeInMailings.AutoSize = false;
			this.lblIncludeInMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblIncludeInMailings.ForeColor = System.Drawing.Color.Black;
			this.lblIncludeInMailings.Location = new System.Drawing.Point(639, 36);
			this.lblIncludeInMailings.Name = "lblIncludeInMailings";
			this.lblIncludeInMailings.Size = new System.Drawing.Size(116, 20);
			this.lblIncludeInMailings.TabIndex = 193;
			this.lblIncludeInMailings.Text = "Include in Mailings";
			this.lblIncludeInMailings.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblIncludeInMailings.ThemeName = "ControlDefault";
			this.lblIncludeInMailings.ToolTipText = null;
			// 
			// lblDefault
			// 
			this.lblDefault.AutoSize = false;
			this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDefault.ForeColor = System.Drawing.Color.Black;
			this.lblDefault.Location = new System.Drawing.Point(639, 62);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(116, 20);
			this.lblDefault.TabIndex = 194;
			this.lblDefault.Text = "Report Default";
			this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDefault.ThemeName = "ControlDefault";
			this.lblDefault.ToolTipText = null;
			// 
			// lblAutoRelate
			// 
			this.lblAutoRelate.AutoSize = false;
			this.lblAutoRelate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAutoRelate.ForeColor = System.Drawing.Color.Black;
			this.lblAutoRelate.Location = new System.Drawing.Point(639, 88);
			this.lblAutoRelate.Name = "lblAutoRelate";
			this.lblAutoRelate.Size = new System.Drawing.Size(116, 20);
			this.lblAutoRelate.TabIndex = 194;
			this.lblAutoRelate.Text = "Auto-Associate";
			this.lblAutoRelate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAutoRelate.ThemeName = "ControlDefault";
			this.lblAutoRelate.ToolTipText = null;
			// 
			// lblYearlyDues
			// 
			this.lblYearlyDues.AutoSize = false;
			this.lblYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblYearlyDues.ForeColor = System.Drawing.Color.Black;
			this.lblYearlyDues.Location = new System.Drawing.Point(639, 115);
			this.lblYearlyDues.Name = "lblYearlyDues";
			this.lblYearlyDues.Size = new System.Drawing.Size(116, 20);
			this.lblYearlyDues.TabIndex = 194;
			this.lblYearlyDues.Text = "Yearly Dues";
			this.lblYearlyDues.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblYearlyDues.ThemeName = "ControlDefault";
			this.lblYearlyDues.ToolTipText = null;
			// 
			// tgDefault
			// 
			this.tgDefault.AllowAnimation = false;
			this.tgDefault.Disabled = false;
			this.tgDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgDefault.Location = new System.Drawing.Point(761, 62);
			this.tgDefault.Name = "tgDefault";
			this.tgDefault.OffText = "NO";
			this.tgDefault.OnText = "YES";
			this.tgDefault.Size = new System.Drawing.Size(50, 20);
			this.tgDefault.SwitchElasticity = 0.2D;
			this.tgDefault.TabIndex = 15;
			this.tgDefault.ThemeName = "ControlDefault";
			this.tgDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
			this.tgDefault.ToolTipText = null;
			this.tgDefault.Value = false;
			// 
			// tgAutoRelate
			// 
			this.tgAutoRelate.AllowAnimation = false;
			this.tgAutoRelate.Disabled = false;
			this.tgAutoRelate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgAutoRelate.Location = new System.Drawing.Point(761, 88);
			this.tgAutoRelate.Name = "tgAutoRelate";
			this.tgAutoRelate.OffText = "NO";
			this.tgAutoRelate.OnText = "YES";
			this.tgAutoRelate.Size = new System.Drawing.Size(50, 20);
			this.tgAutoRelate.SwitchElasticity = 0.2D;
			this.tgAutoRelate.TabIndex = 16;
			this.tgAutoRelate.ThemeName = "ControlDefault";
			this.tgAutoRelate.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
			this.tgAutoRelate.ToolTipText = null;
			this.tgAutoRelate.Value = false;
			// 
			// tbYearlyDues
			// 
			this.tbYearlyDues.AutoSize = false;
			this.tbYearlyDues.Disabled = false;
			this.tbYearlyDues.EnableNullValueInput = true;
			this.tbYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbYearlyDues.Location = new System.Drawing.Point(761, 114);
			this.tbYearlyDues.Mask = "C";
			this.tbYearlyDues.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
			this.tbYearlyDues.Name = "tbYearlyDues";
			this.tbYearlyDues.Size = new System.Drawing.Size(93, 20);
			this.tbYearlyDues.TabIndex = 17;
			this.tbYearlyDues.TabStop = false;
			this.tbYearlyDues.Text = "$0.00";
			this.tbYearlyDues.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.tbYearlyDues.ToolTipText = null;
			// 
			// mtSeparatorHorz1
			// 
			this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
			this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mtSeparatorHorz1.CausesValidation = false;
			this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.mtSeparatorHorz1.Location = new System.Drawing.Point(631, 8);
			this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
			this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
			this.mtSeparatorHorz1.Size = new System.Drawing.Size(3, 514);
			this.mtSeparatorHorz1.TabIndex = 197;
			// 
			// btnDateStamp
			// 
			this.btnDateStamp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDateStamp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnDateStamp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnDateStamp.Image = ((System.Drawing.Image)(resources.GetObject("btnDateStamp.Image")));
			this.btnDateStamp.Location = new System.Drawing.Point(880, 466);
			this.btnDateStamp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnDateStamp.Name = "btnDateStamp";
			this.btnDateStamp.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnDateStamp.Size = new System.Drawing.Size(22, 22);
			this.btnDateStamp.TabIndex = 19;
			this.btnDateStamp.Text = "insertDateStampButton1";
			this.btnDateStamp.ThemeName = "ControlDefault";
			this.btnDateStamp.ToolTipText = "";
			// 
			// lblLastUpdate
			// 
			this.lblLastUpdate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.lblLastUpdate.AutoSize = false;
			this.lblLastUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblLastUpdate.Location = new System.Drawing.Point(637, 503);
			this.lblLastUpdate.Name = "lblLastUpdate";
			this.lblLastUpdate.Size = new System.Drawing.Size(289, 20);
			this.lblLastUpdate.TabIndex = 198;
			this.lblLastUpdate.Text = "Last Update: Never";
			this.lblLastUpdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblLastUpdate.ThemeName = "ControlDefault";
			this.lblLastUpdate.ToolTipText = null;
			// 
			// GroupTabGeneralUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblLastUpdate);
			this.Controls.Add(this.btnDateStamp);
			this.Controls.Add(this.mtSeparatorHorz1);
			this.Controls.Add(this.tbYearlyDues);
			this.Controls.Add(this.tgAutoRelate);
			this.Controls.Add(this.tgDefault);
			this.Controls.Add(this.lblYearlyDues);
			this.Controls.Add(this.lblAutoRelate);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.lblIncludeInMailings);
			this.Controls.Add(this.lblEstablishedDate);
			this.Controls.Add(this.tgIncludeInMailings);
			this.Controls.Add(this.dtEstablishedDate);
			this.Controls.Add(this.lblContactName);
			this.Controls.Add(this.tbContactName);
			this.Controls.Add(this.lblGroupType);
			this.Controls.Add(this.ddGroupType);
			this.Controls.Add(this.lblOtherPhoneType1);
			this.Controls.Add(this.lblOtherPhone1);
			this.Controls.Add(this.tbOtherPhone1);
			this.Controls.Add(this.ddOtherPhoneType1);
			this.Controls.Add(this.btnSendEmail);
			this.Controls.Add(this.btnOpenSentMail);
			this.Controls.Add(this.btnOpenWebsite);
			this.Controls.Add(this.btnStoredComments);
			this.Controls.Add(this.lblOtherPhoneType2);
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.lblWebsite);
			this.Controls.Add(this.lblEmailAddress);
			this.Controls.Add(this.lblOtherPhone2);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblGroupName);
			this.Controls.Add(this.tbOtherPhone2);
			this.Controls.Add(this.ddOtherPhoneType2);
			this.Controls.Add(this.tbComments);
			this.Controls.Add(this.tbWebsite);
			this.Controls.Add(this.tbEmail);
			this.Controls.Add(this.tbGroupName);
			this.Controls.Add(this.ucAddressPageView);
			this.Name = "GroupTabGeneralUserControl";
			this.Size = new System.Drawing.Size(948, 535);
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGroupName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmailAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpenSentMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSendEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhoneType1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddOtherPhoneType1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbContactName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContactName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgIncludeInMailings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEstablishedDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEstablishedDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIncludeInMailings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAutoRelate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgAutoRelate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbYearlyDues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLastUpdate)).EndInit();
			this.ResumeLayout(false);
		}

		private prironor.Client.Common.UserControls.Address.AddressPageViewUserControl ucAddressPageView;
		private prironor.Shared.CustomControls.MtTextBoxControl tbGroupName;
		private prironor.Shared.CustomControls.MtTextBoxControl tbEmail;
		private prironor.Shared.CustomControls.MtTextBoxControl tbWebsite;
		private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
		private prironor.Shared.CustomControls.MtTextBoxControl tbOtherPhone2;
		private prironor.Shared.CustomControls.MtComboBox ddOtherPhoneType2;
		private prironor.Shared.CustomControls.MtLabel lblGroupName;
		private prironor.Shared.CustomControls.MtLabel lblAddress;
		private prironor.Shared.CustomControls.MtLabel lblOtherPhone2;
		private prironor.Shared.CustomControls.MtLabel lblEmailAddress;
		private prironor.Shared.CustomControls.MtLabel lblWebsite;
		private prironor.Shared.CustomControls.MtLabelTitle lblComments;
		private prironor.Shared.CustomControls.MtLabel lblOtherPhoneType2;
		private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
		private prironor.Shared.UserControls.OpenWebsiteButton btnOpenWebsite;
		private prironor.Shared.UserControls.OpenSentMailButton btnOpenSentMail;
		private prironor.Shared.UserControls.SendEmailButton btnSendEmail;
		private prironor.Shared.CustomControls.MtLabel lblOtherPhoneType1;
		private prironor.Shared.CustomControls.MtLabel lblOtherPhone1;
		private prironor.Shared.CustomControls.MtTextBoxControl tbOtherPhone1;
		private prironor.Shared.CustomControls.MtComboBox ddOtherPhoneType1;
		private prironor.Shared.CustomControls.MtComboBoxEdit ddGroupType;
		private prironor.Shared.CustomControls.MtLabel lblGroupType;
		private prironor.Shared.CustomControls.MtTextBoxControl tbContactName;
		private prironor.Shared.CustomControls.MtLabel lblContactName;
		private prironor.Shared.CustomControls.MtToggle tgIncludeInMailings;
		private prironor.Shared.CustomControls.MtDateBox dtEstablishedDate;
		private prironor.Shared.CustomControls.MtLabel lblEstablishedDate;
		private prironor.Shared.CustomControls.MtLabel lblIncludeInMailings;
		private prironor.Shared.CustomControls.MtLabel lblDefault;
		private prironor.Shared.CustomControls.MtLabel lblAutoRelate;
		private prironor.Shared.CustomControls.MtLabel lblYearlyDues;
		private prironor.Shared.CustomControls.MtToggle tgDefault;
		private prironor.Shared.CustomControls.MtToggle tgAutoRelate;
		private prironor.Shared.CustomControls.MtMaskedEditBox tbYearlyDues;
		private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
		private prironor.Shared.UserControls.InsertDateStampButton btnDateStamp;
		private prironor.Shared.CustomControls.MtLabel lblLastUpdate;
	}
}
