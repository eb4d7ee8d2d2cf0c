namespace prironor.Client.Members.UserControls
{
	partial class MembershipListSearchBasicUserControl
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
			this.popTextContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
			this.clbStatusCodes = new Telerik.WinControls.UI.RadCheckedListBox();
			this.popStatusContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.ddGroupList = new prironor.Shared.CustomControls.MtComboBox();
			this.tbFirstName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbLastName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbCompanyName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddCity = new prironor.Shared.CustomControls.MtComboBox();
			this.ddState = new prironor.Shared.CustomControls.MtComboBox();
			this.tbZipCode = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbMemberId = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbHomePhone = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbWorkPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbOtherPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddFlag = new prironor.Shared.CustomControls.MtComboBox();
			this.ddCurrentAddress = new prironor.Shared.CustomControls.MtComboBox();
			this.lblGroupList = new prironor.Shared.CustomControls.MtLabel();
			this.lblName = new prironor.Shared.CustomControls.MtLabel();
			this.lblCompanyName = new prironor.Shared.CustomControls.MtLabel();
			this.lblCity = new prironor.Shared.CustomControls.MtLabel();
			this.lblZipCode = new prironor.Shared.CustomControls.MtLabel();
			this.lblCounty = new prironor.Shared.CustomControls.MtLabel();
			this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
			this.lblMemberId = new prironor.Shared.CustomControls.MtLabel();
			this.lblHomePhone = new prironor.Shared.CustomControls.MtLabel();
			this.lblWorkPhone = new prironor.Shared.CustomControls.MtLabel();
			this.lblOtherPhone = new prironor.Shared.CustomControls.MtLabel();
			this.lblStartDate = new prironor.Shared.CustomControls.MtLabel();
			this.lblEndDate = new prironor.Shared.CustomControls.MtLabel();
			this.lblFlag = new prironor.Shared.CustomControls.MtLabel();
			this.lblCurrentAddress = new prironor.Shared.CustomControls.MtLabel();
			this.lblStatus = new prironor.Shared.CustomControls.MtLabelTitle();
			this.ddCounty = new prironor.Shared.CustomControls.MtComboBox();
			this.lblState = new prironor.Shared.CustomControls.MtLabel();
			this.uoEndDateRange = new prironor.Shared.UserControls.DateRangeBasicSearchUserControl();
			this.uoStartDateRange = new prironor.Shared.UserControls.DateRangeBasicSearchUserControl();
			((System.ComponentModel.ISupportInitialize)(this.clbStatusCodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZipCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMemberId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddFlag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCurrentAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCounty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMemberId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFlag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCounty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
			this.SuspendLayout();
			// 
			// clbStatusCodes
			// 
			this.clbStatusCodes.AllowRemove = false;
			this.clbStatusCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.clbStatusCodes.AutoScroll = true;
			this.clbStatusCodes.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
			this.clbStatusCodes.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
			this.clbStatusCodes.Location = new System.Drawing.Point(441, 37);
			this.clbStatusCodes.Name = "clbStatusCodes";
			this.radContextMenuManager1.SetRadContextMenu(this.clbStatusCodes, this.popStatusContextMenu);
			this.clbStatusCodes.SelectLastAddedItem = false;
			this.clbStatusCodes.ShowColumnHeaders = false;
			this.clbStatusCodes.Size = new System.Drawing.Size(196, 335);
			this.clbStatusCodes.TabIndex = 17;
			// 
			// ddGroupList
			// 
			this.ddGroupList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddGroupList.AutoSelectDefaultWhenCleared = true;
			this.ddGroupList.AutoSize = false;
			this.ddGroupList.DefaultItemsCountInDropDown = 20;
			this.ddGroupList.Disabled = false;
			this.ddGroupList.DropDownAnimationEnabled = true;
			this.ddGroupList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddGroupList.Location = new System.Drawing.Point(111, 11);
			this.ddGroupList.MaxDropDownItems = 20;
			this.ddGroupList.Name = "ddGroupList";
			this.ddGroupList.Size = new System.Drawing.Size(242, 20);
			this.ddGroupList.TabIndex = 0;
			this.ddGroupList.ThemeName = "ControlDefault";
			this.ddGroupList.ToolTipText = null;
			// 
			// tbFirstName
			// 
			this.tbFirstName.Disabled = false;
			this.tbFirstName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbFirstName.IsReadOnlyMt = false;
			this.tbFirstName.Location = new System.Drawing.Point(111, 37);
			this.tbFirstName.MaxLength = 100;
			this.tbFirstName.Name = "tbFirstName";
			this.tbFirstName.NullText = "First Name";
			this.tbFirstName.ShowNullText = true;
			this.tbFirstName.Size = new System.Drawing.Size(118, 20);
			this.tbFirstName.TabIndex = 1;
			this.tbFirstName.ThemeName = "ControlDefault";
			this.tbFirstName.ToolTipText = null;
			// 
			// tbLastName
			// 
			this.tbLastName.Disabled = false;
			this.tbLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbLastName.IsReadOnlyMt = false;
			this.tbLastName.Location = new System.Drawing.Point(249, 37);
			this.tbLastName.MaxLength = 100;
			this.tbLastName.Name = "tbLastName";
			this.tbLastName.NullText = "Last Name";
			this.tbLastName.ShowNullText = true;
			this.tbLastName.Size = new System.Drawing.Size(166, 20);
			this.tbLastName.TabIndex = 2;
			this.tbLastName.ThemeName = "ControlDefault";
			this.tbLastName.ToolTipText = null;
			// 
			// tbCompanyName
			// 
			this.tbCompanyName.Disabled = false;
			this.tbCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbCompanyName.IsReadOnlyMt = false;
			this.tbCompanyName.Location = new System.Drawing.Point(111, 63);
			this.tbCompanyName.MaxLength = 100;
			this.tbCompanyName.Name = "tbCompanyName";
			this.tbCompanyName.ShowNullText = true;
			this.tbCompanyName.Size = new System.Drawing.Size(304, 20);
			this.tbCompanyName.TabIndex = 3;
			this.tbCompanyName.ThemeName = "ControlDefault";
			this.tbCompanyName.ToolTipText = null;
			// 
			// ddCity
			// 
			this.ddCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddCity.AutoSelectDefaultWhenCleared = true;
			this.ddCity.AutoSize = false;
			this.ddCity.DefaultItemsCountInDropDown = 20;
			this.ddCity.Disabled = false;
			this.ddCity.DropDownAnimationEnabled = true;
			this.ddCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddCity.Location = new System.Drawing.Point(111, 89);
			this.ddCity.MaxDropDownItems = 20;
			this.ddCity.Name = "ddCity";
			this.ddCity.Size = new System.Drawing.Size(140, 20);
			this.ddCity.TabIndex = 4;
			this.ddCity.ThemeName = "ControlDefault";
			this.ddCity.ToolTipText = null;
			// 
			// ddState
			// 
			this.ddState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddState.AutoSelectDefaultWhenCleared = true;
			this.ddState.AutoSize = false;
			this.ddState.DefaultItemsCountInDropDown = 20;
			this.ddState.Disabled = false;
			this.ddState.DropDownAnimationEnabled = true;
			this.ddState.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddState.Location = new System.Drawing.Point(351, 89);
			this.ddState.MaxDropDownItems = 20;
			this.ddState.Name = "ddState";
			this.ddState.Size = new System.Drawing.Size(64, 20);
			this.ddState.TabIndex = 5;
			this.ddState.ThemeName = "ControlDefault";
			this.ddState.ToolTipText = null;
			// 
			// tbZipCode
			// 
			this.tbZipCode.Disabled = false;
			this.tbZipCode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbZipCode.IsReadOnlyMt = false;
			this.tbZipCode.Location = new System.Drawing.Point(111, 115);
			this.tbZipCode.MaxLength = 100;
			this.tbZipCode.Name = "tbZipCode";
			this.tbZipCode.ShowNullText = true;
			this.tbZipCode.Size = new System.Drawing.Size(98, 20);
			this.tbZipCode.TabIndex = 6;
			this.tbZipCode.ThemeName = "ControlDefault";
			this.tbZipCode.ToolTipText = null;
			// 
			// tbEmail
			// 
			this.tbEmail.Disabled = false;
			this.tbEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbEmail.IsReadOnlyMt = false;
			this.tbEmail.Location = new System.Drawing.Point(111, 141);
			this.tbEmail.MaxLength = 100;
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.ShowNullText = true;
			this.tbEmail.Size = new System.Drawing.Size(304, 20);
			this.tbEmail.TabIndex = 8;
			this.tbEmail.ThemeName = "ControlDefault";
			this.tbEmail.ToolTipText = null;
			// 
			// tbMemberId
			// 
			this.tbMemberId.Disabled = false;
			this.tbMemberId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbMemberId.IsReadOnlyMt = false;
			this.tbMemberId.Location = new System.Drawing.Point(111, 167);
			this.tbMemberId.MaxLength = 100;
			this.tbMemberId.Name = "tbMemberId";
			this.tbMemberId.ShowNullText = true;
			this.tbMemberId.Size = new System.Drawing.Size(118, 20);
			this.tbMemberId.TabIndex = 9;
			this.tbMemberId.ThemeName = "ControlDefault";
			this.tbMemberId.ToolTipText = null;
			// 
			// tbHomePhone
			// 
			this.tbHomePhone.Disabled = false;
			this.tbHomePhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbHomePhone.IsReadOnlyMt = false;
			this.tbHomePhone.Location = new System.Drawing.Point(111, 193);
			this.tbHomePhone.MaxLength = 100;
			this.tbHomePhone.Name = "tbHomePhone";
			this.tbHomePhone.ShowNullText = true;
			this.tbHomePhone.Size = new System.Drawing.Size(118, 20);
			this.tbHomePhone.TabIndex = 10;
			this.tbHomePhone.ThemeName = "ControlDefault";
			this.tbHomePhone.ToolTipText = null;
			// 
			// tbWorkPhone
			// 
			this.tbWorkPhone.Disabled = false;
			this.tbWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbWorkPhone.IsReadOnlyMt = false;
			this.tbWorkPhone.Location = new System.Drawing.Point(111, 219);
			this.tbWorkPhone.MaxLength = 100;
			this.tbWorkPhone.Name = "tbWorkPhone";
			this.tbWorkPhone.ShowNullText = true;
			this.tbWorkPhone.Size = new System.Drawing.Size(118, 20);
			this.tbWorkPhone.TabIndex = 11;
			this.tbWorkPhone.ThemeName = "ControlDefault";
			this.tbWorkPhone.ToolTipText = null;
			// 
			// tbOtherPhone
			// 
			this.tbOtherPhone.Disabled = false;
			this.tbOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbOtherPhone.IsReadOnlyMt = false;
			this.tbOtherPhone.Location = new System.Drawing.Point(111, 245);
			this.tbOtherPhone.MaxLength = 100;
			this.tbOtherPhone.Name = "tbOtherPhone";
			this.tbOtherPhone.ShowNullText = true;
			this.tbOtherPhone.Size = new System.Drawing.Size(118, 20);
			this.tbOtherPhone.TabIndex = 12;
			this.tbOtherPhone.ThemeName = "ControlDefault";
			this.tbOtherPhone.ToolTipText = null;
			// 
			// ddFlag
			// 
			this.ddFlag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddFlag.AutoSelectDefaultWhenCleared = true;
			this.ddFlag.AutoSize = false;
			this.ddFlag.DefaultItemsCountInDropDown = 20;
			this.ddFlag.Disabled = false;
			this.ddFlag.DropDownAnimationEnabled = true;
			this.ddFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddFlag.Location = new System.Drawing.Point(111, 323);
			this.ddFlag.MaxDropDownItems = 20;
			this.ddFlag.Name = "ddFlag";
			this.ddFlag.Size = new System.Drawing.Size(83, 20);
			this.ddFlag.TabIndex = 15;
			this.ddFlag.ThemeName = "ControlDefault";
			this.ddFlag.ToolTipText = null;
			// 
			// ddCurrentAddress
			// 
			this.ddCurrentAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddCurrentAddress.AutoSelectDefaultWhenCleared = true;
			this.ddCurrentAddress.AutoSize = false;
			this.ddCurrentAddress.DefaultItemsCountInDropDown = 20;
			this.ddCurrentAddress.Disabled = false;
			this.ddCurrentAddress.DropDownAnimationEnabled = true;
			this.ddCurrentAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddCurrentAddress.Location = new System.Drawing.Point(111, 349);
			this.ddCurrentAddress.MaxDropDownItems = 20;
			this.ddCurrentAddress.Name = "ddCurrentAddress";
			this.ddCurrentAddress.Size = new System.Drawing.Size(118, 20);
			this.ddCurrentAddress.TabIndex = 16;
			this.ddCurrentAddress.ThemeName = "ControlDefault";
			this.ddCurrentAddress.ToolTipText = null;
			// 
			// lblGroupList
			// 
			this.lblGroupList.AutoSize = false;
			this.lblGroupList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblGroupList.ForeColor = System.Drawing.Color.Black;
			this.lblGroupList.Location = new System.Drawing.Point(21, 11);
			this.lblGroupList.Name = "lblGroupList";
			this.lblGroupList.Size = new System.Drawing.Size(84, 20);
			this.lblGroupList.TabIndex = 47;
			this.lblGroupList.Text = "Group";
			this.lblGroupList.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGroupList.ThemeName = "ControlDefault";
			this.lblGroupList.ToolTipText = null;
			// 
			// lblName
			// 
			this.lblName.AutoSize = false;
			this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(3, 37);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(102, 20);
			this.lblName.TabIndex = 48;
			this.lblName.Text = "Member Name";
			this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblName.ThemeName = "ControlDefault";
			this.lblName.ToolTipText = null;
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.AutoSize = false;
			this.lblCompanyName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCompanyName.ForeColor = System.Drawing.Color.Black;
			this.lblCompanyName.Location = new System.Drawing.Point(21, 63);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(84, 20);
			this.lblCompanyName.TabIndex = 49;
			this.lblCompanyName.Text = "Company";
			this.lblCompanyName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCompanyName.ThemeName = "ControlDefault";
			this.lblCompanyName.ToolTipText = null;
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = false;
			this.lblCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCity.ForeColor = System.Drawing.Color.Black;
			this.lblCity.Location = new System.Drawing.Point(21, 89);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(84, 20);
			this.lblCity.TabIndex = 50;
			this.lblCity.Text = "City";
			this.lblCity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCity.ThemeName = "ControlDefault";
			this.lblCity.ToolTipText = null;
			// 
			// lblZipCode
			// 
			this.lblZipCode.AutoSize = false;
			this.lblZipCode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblZipCode.ForeColor = System.Drawing.Color.Black;
			this.lblZipCode.Location = new System.Drawing.Point(21, 115);
			this.lblZipCode.Name = "lblZipCode";
			this.lblZipCode.Size = new System.Drawing.Size(84, 20);
			this.lblZipCode.TabIndex = 51;
			this.lblZipCode.Text = "Postal Code";
			this.lblZipCode.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblZipCode.ThemeName = "ControlDefault";
			this.lblZipCode.ToolTipText = null;
			// 
			// lblCounty
			// 
			this.lblCounty.AutoSize = false;
			this.lblCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCounty.ForeColor = System.Drawing.Color.Black;
			this.lblCounty.Location = new System.Drawing.Point(229, 115);
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size(47, 20);
			this.lblCounty.TabIndex = 52;
			this.lblCounty.Text = "County";
			this.lblCounty.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCounty.ThemeName = "ControlDefault";
			this.lblCounty.ToolTipText = null;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = false;
			this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblEmail.ForeColor = System.Drawing.Color.Black;
			this.lblEmail.Location = new System.Drawing.Point(21, 141);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(84, 20);
			this.lblEmail.TabIndex = 53;
			this.lblEmail.Text = "Email";
			this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEmail.ThemeName = "ControlDefault";
			this.lblEmail.ToolTipText = null;
			// 
			// lblMemberId
			// 
			this.lblMemberId.AutoSize = false;
			this.lblMemberId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblMemberId.ForeColor = System.Drawing.Color.Black;
			this.lblMemberId.Location = new System.Drawing.Point(21, 167);
			this.lblMemberId.Name = "lblMemberId";
			this.lblMemberId.Size = new System.Drawing.Size(84, 20);
			this.lblMemberId.TabIndex = 54;
			this.lblMemberId.Text = "Member ID";
			this.lblMemberId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMemberId.ThemeName = "ControlDefault";
			this.lblMemberId.ToolTipText = null;
			// 
			// lblHomePhone
			// 
			this.lblHomePhone.AutoSize = false;
			this.lblHomePhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblHomePhone.ForeColor = System.Drawing.Color.Black;
			this.lblHomePhone.Location = new System.Drawing.Point(21, 193);
			this.lblHomePhone.Name = "lblHomePhone";
			this.lblHomePhone.Size = new System.Drawing.Size(84, 20);
			this.lblHomePhone.TabIndex = 55;
			this.lblHomePhone.Text = "Home Phone";
			this.lblHomePhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblHomePhone.ThemeName = "ControlDefault";
			this.lblHomePhone.ToolTipText = null;
			// 
			// lblWorkPhone
			// 
			this.lblWorkPhone.AutoSize = false;
			this.lblWorkPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblWorkPhone.ForeColor = System.Drawing.Color.Black;
			this.lblWorkPhone.Location = new System.Drawing.Point(21, 219);
			this.lblWorkPhone.Name = "lblWorkPhone";
			this.lblWorkPhone.Size = new System.Drawing.Size(84, 20);
			this.lblWorkPhone.TabIndex = 56;
			this.lblWorkPhone.Text = "Work Phone";
			this.lblWorkPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblWorkPhone.ThemeName = "ControlDefault";
			this.lblWorkPhone.ToolTipText = null;
			// 
			// lblOtherPhone
			// 
			this.lblOtherPhone.AutoSize = false;
			this.lblOtherPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblOtherPhone.ForeColor = System.Drawing.Color.Black;
			this.lblOtherPhone.Location = new System.Drawing.Point(21, 245);
			this.lblOtherPhone.Name = "lblOtherPhone";
			this.lblOtherPhone.Size = new System.Drawing.Size(84, 20);
			this.lblOtherPhone.TabIndex = 57;
			this.lblOtherPhone.Text = "Other Phone";
			this.lblOtherPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblOtherPhone.ThemeName = "ControlDefault";
			this.lblOtherPhone.ToolTipText = null;
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = false;
			this.lblStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblStartDate.ForeColor = System.Drawing.Color.Black;
			this.lblStartDate.Location = new System.Drawing.Point(21, 271);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(84, 20);
			this.lblStartDate.TabIndex = 58;
			this.lblStartDate.Text = "Start Date";
			this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblStartDate.ThemeName = "ControlDefault";
			this.lblStartDate.ToolTipText = null;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = false;
			this.lblEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblEndDate.ForeColor = System.Drawing.Color.Black;
			this.lblEndDate.Location = new System.Drawing.Point(49, 296);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(56, 20);
			this.lblEndDate.TabIndex = 59;
			this.lblEndDate.Text = "End Date";
			this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEndDate.ThemeName = "ControlDefault";
			this.lblEndDate.ToolTipText = null;
			// 
			// lblFlag
			// 
			this.lblFlag.AutoSize = false;
			this.lblFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblFlag.ForeColor = System.Drawing.Color.Black;
			this.lblFlag.Location = new System.Drawing.Point(21, 323);
			this.lblFlag.Name = "lblFlag";
			this.lblFlag.Size = new System.Drawing.Size(84, 20);
			this.lblFlag.TabIndex = 60;
			this.lblFlag.Text = "Flag";
			this.lblFlag.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFlag.ThemeName = "ControlDefault";
			this.lblFlag.ToolTipText = null;
			// 
			// lblCurrentAddress
			// 
			this.lblCurrentAddress.AutoSize = false;
			this.lblCurrentAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCurrentAddress.ForeColor = System.Drawing.Color.Black;
			this.lblCurrentAddress.Location = new System.Drawing.Point(5, 349);
			this.lblCurrentAddress.Name = "lblCurrentAddress";
			this.lblCurrentAddress.Size = new System.Drawing.Size(100, 20);
			this.lblCurrentAddress.TabIndex = 61;
			this.lblCurrentAddress.Text = "Current Address";
			this.lblCurrentAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCurrentAddress.ThemeName = "ControlDefault";
			this.lblCurrentAddress.ToolTipText = null;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = false;
			this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblStatus.ForeColor = System.Drawing.Color.Black;
			this.lblStatus.Location = new System.Drawing.Point(441, 11);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(100, 20);
			this.lblStatus.TabIndex = 62;
			this.lblStatus.Text = "Status";
			this.lblStatus.ThemeName = "ControlDefault";
			this.lblStatus.ToolTipText = null;
			// 
			// ddCounty
			// 
			this.ddCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddCounty.AutoSelectDefaultWhenCleared = true;
			this.ddCounty.AutoSize = false;
			this.ddCounty.DefaultItemsCountInDropDown = 20;
			this.ddCounty.Disabled = false;
			this.ddCounty.DropDownAnimationEnabled = true;
			this.ddCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddCounty.Location = new System.Drawing.Point(282, 115);
			this.ddCounty.MaxDropDownItems = 20;
			this.ddCounty.Name = "ddCounty";
			this.ddCounty.Size = new System.Drawing.Size(133, 20);
			this.ddCounty.TabIndex = 7;
			this.ddCounty.ThemeName = "ControlDefault";
			this.ddCounty.ToolTipText = null;
			// 
			// lblState
			// 
			this.lblState.AutoSize = false;
			this.lblState.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblState.ForeColor = System.Drawing.Color.Black;
			this.lblState.Location = new System.Drawing.Point(257, 89);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(88, 20);
			this.lblState.TabIndex = 63;
			this.lblState.Text = "State/Province";
			this.lblState.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblState.ThemeName = "ControlDefault";
			this.lblState.ToolTipText = null;
			// 
			// uoEndDateRange
			// 
			this.uoEndDateRange.Location = new System.Drawing.Point(111, 296);
			this.uoEndDateRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.uoEndDateRange.Name = "uoEndDateRange";
			this.uoEndDateRange.Size = new System.Drawing.Size(313, 22);
			this.uoEndDateRange.TabIndex = 14;
			// 
			// uoStartDateRange
			// 
			this.uoStartDateRange.Location = new System.Drawing.Point(111, 270);
			this.uoStartDateRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.uoStartDateRange.Name = "uoStartDateRange";
			this.uoStartDateRange.Size = new System.Drawing.Size(313, 22);
			this.uoStartDateRange.TabIndex = 13;
			// 
			// MembershipListSearchBasicUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.uoStartDateRange);
			this.Controls.Add(this.uoEndDateRange);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.ddCounty);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblCurrentAddress);
			this.Controls.Add(this.lblFlag);
			this.Controls.Add(this.lblEndDate);
			this.Controls.Add(this.lblStartDate);
			this.Controls.Add(this.lblOtherPhone);
			this.Controls.Add(this.lblWorkPhone);
			this.Controls.Add(this.lblHomePhone);
			this.Controls.Add(this.lblMemberId);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblCounty);
			this.Controls.Add(this.lblZipCode);
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblGroupList);
			this.Controls.Add(this.ddCurrentAddress);
			this.Controls.Add(this.ddFlag);
			this.Controls.Add(this.tbOtherPhone);
			this.Controls.Add(this.tbWorkPhone);
			this.Controls.Add(this.tbHomePhone);
			this.Controls.Add(this.tbMemberId);
			this.Controls.Add(this.tbEmail);
			this.Controls.Add(this.tbZipCode);
			this.Controls.Add(this.ddState);
			this.Controls.Add(this.ddCity);
			this.Controls.Add(this.tbCompanyName);
			this.Controls.Add(this.tbLastName);
			this.Controls.Add(this.tbFirstName);
			this.Controls.Add(this.ddGroupList);
			this.Controls.Add(this.clbStatusCodes);
			this.Name = "MembershipListSearchBasicUserControl";
			this.Size = new System.Drawing.Size(646, 386);
			((System.ComponentModel.ISupportInitialize)(this.clbStatusCodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZipCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMemberId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWorkPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOtherPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCurrentAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGroupList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCompanyName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCounty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMemberId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWorkPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblOtherPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddCounty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Telerik.WinControls.UI.RadCheckedListBox clbStatusCodes;
		private Telerik.WinControls.UI.RadContextMenu popTextContextMenu;
		private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
		private Telerik.WinControls.UI.RadContextMenu popStatusContextMenu;
		private prironor.Shared.CustomControls.MtComboBox ddGroupList;
		private prironor.Shared.CustomControls.MtTextBoxControl tbFirstName;
		private prironor.Shared.CustomControls.MtTextBoxControl tbLastName;
		private prironor.Shared.CustomControls.MtTextBoxControl tbCompanyName;
		private prironor.Shared.CustomControls.MtComboBox ddCity;
		private prironor.Shared.CustomControls.MtComboBox ddState;
		private prironor.Shared.CustomControls.MtTextBoxControl tbZipCode;
		private prironor.Shared.CustomControls.MtTextBoxControl tbEmail;
		private prironor.Shared.CustomControls.MtTextBoxControl tbMemberId;
		private prironor.Shared.CustomControls.MtTextBoxControl tbHomePhone;
		private prironor.Shared.CustomControls.MtTextBoxControl tbWorkPhone;
		private prironor.Shared.CustomControls.MtTextBoxControl tbOtherPhone;
		private prironor.Shared.CustomControls.MtComboBox ddFlag;
		private prironor.Shared.CustomControls.MtComboBox ddCurrentAddress;
		private prironor.Shared.CustomControls.MtLabel lblGroupList;
		private prironor.Shared.CustomControls.MtLabel lblName;
		private prironor.Shared.CustomControls.MtLabel lblCompanyName;
		private prironor.Shared.CustomControls.MtLabel lblCity;
		private prironor.Shared.CustomControls.MtLabel lblZipCode;
		private prironor.Shared.CustomControls.MtLabel lblCounty;
		private prironor.Shared.CustomControls.MtLabel lblEmail;
		private prironor.Shared.CustomControls.MtLabel lblMemberId;
		private prironor.Shared.CustomControls.MtLabel lblHomePhone;
		private prironor.Shared.CustomControls.MtLabel lblWorkPhone;
		private prironor.Shared.CustomControls.MtLabel lblOtherPhone;
		private prironor.Shared.CustomControls.MtLabel lblStartDate;
		private prironor.Shared.CustomControls.MtLabel lblEndDate;
		private prironor.Shared.CustomControls.MtLabel lblFlag;
		private prironor.Shared.CustomControls.MtLabel lblCurrentAddress;
		private prironor.Shared.CustomControls.MtLabelTitle lblStatus;
		private prironor.Shared.CustomControls.MtComboBox ddCounty;
		private prironor.Shared.CustomControls.MtLabel lblState;
		private prironor.Shared.UserControls.DateRangeBasicSearchUserControl uoEndDateRange;
		private prironor.Shared.UserControls.DateRangeBasicSearchUserControl uoStartDateRange;
	}
}
