namespace prironor.Client.Common.UserControls.Address
{
    partial class AddressMaintUserControl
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
            this.lblCountry = new prironor.Shared.CustomControls.MtLabel();
            this.lblCounty = new prironor.Shared.CustomControls.MtLabel();
            this.lblZip = new prironor.Shared.CustomControls.MtLabel();
            this.lblCity = new prironor.Shared.CustomControls.MtLabel();
            this.lblState = new prironor.Shared.CustomControls.MtLabel();
            this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblAddressType = new prironor.Shared.CustomControls.MtLabel();
            this.lblCurrentAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblHomePhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblHomePhoneType = new prironor.Shared.CustomControls.MtLabel();
            this.lblDateRange = new prironor.Shared.CustomControls.MtLabel();
            this.btnEditDateRange = new prironor.Shared.CustomControls.MtImageButtonField();
            this.ddState = new prironor.Shared.CustomControls.MtComboBox();
            this.ddCountry = new prironor.Shared.CustomControls.MtComboBox();
            this.ddHomePhoneType = new prironor.Shared.CustomControls.MtComboBox();
            this.tbZip = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbHomePhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDateRangeDisplay = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.vSeparatorBar = new Telerik.WinControls.UI.RadSeparator();
            this.tgCurrentAddress = new prironor.Shared.CustomControls.MtToggle();
            this.tbAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnDeleteAddress = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbStdAddressType = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddCity = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.ddCounty = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.ddAddressType = new prironor.Shared.CustomControls.MtComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHomePhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateRangeDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vSeparatorBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCurrentAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStdAddressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = false;
            this.lblCountry.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCountry.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCountry.Location = new System.Drawing.Point(29, 144);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(46, 18);
            this.lblCountry.TabIndex = 76;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCountry.ThemeName = "ControlDefault";
            this.lblCountry.ToolTipText = null;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = false;
            this.lblCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCounty.Location = new System.Drawing.Point(212, 117);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(63, 18);
            this.lblCounty.TabIndex = 74;
            this.lblCounty.Text = "County";
            this.lblCounty.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCounty.ThemeName = "ControlDefault";
            this.lblCounty.ToolTipText = null;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = false;
            this.lblZip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblZip.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZip.Location = new System.Drawing.Point(0, 117);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(76, 18);
            this.lblZip.TabIndex = 73;
            this.lblZip.Text = "Postal Code";
            this.lblZip.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZip.ThemeName = "ControlDefault";
            this.lblZip.ToolTipText = null;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = false;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCity.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.Location = new System.Drawing.Point(3, 93);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(71, 18);
            this.lblCity.TabIndex = 63;
            this.lblCity.Text = "City";
            this.lblCity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.ThemeName = "ControlDefault";
            this.lblCity.ToolTipText = null;
            // 
            // lblState
            // 
            this.lblState.AutoSize = false;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblState.Location = new System.Drawing.Point(270, 90);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(89, 18);
            this.lblState.TabIndex = 72;
            this.lblState.Text = "State/Province";
            this.lblState.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.ThemeName = "ControlDefault";
            this.lblState.ToolTipText = null;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = false;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAddress.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.Location = new System.Drawing.Point(3, 32);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(70, 18);
            this.lblAddress.TabIndex = 71;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ThemeName = "ControlDefault";
            this.lblAddress.ToolTipText = null;
            // 
            // lblAddressType
            // 
            this.lblAddressType.AutoSize = false;
            this.lblAddressType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAddressType.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddressType.Location = new System.Drawing.Point(3, 6);
            this.lblAddressType.Name = "lblAddressType";
            this.lblAddressType.Size = new System.Drawing.Size(69, 18);
            this.lblAddressType.TabIndex = 70;
            this.lblAddressType.Text = "Type";
            this.lblAddressType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddressType.ThemeName = "ControlDefault";
            this.lblAddressType.ToolTipText = null;
            // 
            // lblCurrentAddress
            // 
            this.lblCurrentAddress.AutoSize = false;
            this.lblCurrentAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCurrentAddress.Location = new System.Drawing.Point(301, 7);
            this.lblCurrentAddress.Name = "lblCurrentAddress";
            this.lblCurrentAddress.Size = new System.Drawing.Size(67, 18);
            this.lblCurrentAddress.TabIndex = 78;
            this.lblCurrentAddress.Text = "Current";
            this.lblCurrentAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentAddress.ThemeName = "ControlDefault";
            this.lblCurrentAddress.ToolTipText = null;
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = false;
            this.lblHomePhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHomePhone.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHomePhone.Location = new System.Drawing.Point(3, 170);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(73, 18);
            this.lblHomePhone.TabIndex = 79;
            this.lblHomePhone.Text = "Home Phone";
            this.lblHomePhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHomePhone.ThemeName = "ControlDefault";
            this.lblHomePhone.ToolTipText = null;
            // 
            // lblHomePhoneType
            // 
            this.lblHomePhoneType.AutoSize = false;
            this.lblHomePhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHomePhoneType.Location = new System.Drawing.Point(212, 169);
            this.lblHomePhoneType.Name = "lblHomePhoneType";
            this.lblHomePhoneType.Size = new System.Drawing.Size(51, 18);
            this.lblHomePhoneType.TabIndex = 82;
            this.lblHomePhoneType.Text = "Type";
            this.lblHomePhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHomePhoneType.ThemeName = "ControlDefault";
            this.lblHomePhoneType.ToolTipText = null;
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = false;
            this.lblDateRange.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateRange.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRange.Location = new System.Drawing.Point(3, 196);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(71, 18);
            this.lblDateRange.TabIndex = 87;
            this.lblDateRange.Text = "Valid Dates";
            this.lblDateRange.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRange.ThemeName = "ControlDefault";
            this.lblDateRange.ToolTipText = null;
            // 
            // btnEditDateRange
            // 
            this.btnEditDateRange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditDateRange.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditDateRange.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEditDateRange.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_20x20;
            this.btnEditDateRange.Location = new System.Drawing.Point(379, 192);
            this.btnEditDateRange.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditDateRange.Name = "btnEditDateRange";
            this.btnEditDateRange.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditDateRange.Size = new System.Drawing.Size(24, 24);
            this.btnEditDateRange.TabIndex = 12;
            this.btnEditDateRange.ThemeName = "ControlDefault";
            this.btnEditDateRange.ToolTipText = "";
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
            this.ddState.Location = new System.Drawing.Point(365, 90);
            this.ddState.MaxDropDownItems = 20;
            this.ddState.Name = "ddState";
            this.ddState.Size = new System.Drawing.Size(59, 20);
            this.ddState.TabIndex = 3;
            this.ddState.ThemeName = "ControlDefault";
            this.ddState.ToolTipText = null;
            // 
            // ddCountry
            // 
            this.ddCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCountry.AutoSelectDefaultWhenCleared = true;
            this.ddCountry.AutoSize = false;
            this.ddCountry.DefaultItemsCountInDropDown = 20;
            this.ddCountry.Disabled = false;
            this.ddCountry.DropDownAnimationEnabled = true;
            this.ddCountry.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCountry.Location = new System.Drawing.Point(80, 142);
            this.ddCountry.MaxDropDownItems = 20;
            this.ddCountry.Name = "ddCountry";
            this.ddCountry.Size = new System.Drawing.Size(188, 20);
            this.ddCountry.TabIndex = 6;
            this.ddCountry.ThemeName = "ControlDefault";
            this.ddCountry.ToolTipText = null;
            // 
            // ddHomePhoneType
            // 
            this.ddHomePhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddHomePhoneType.AutoSelectDefaultWhenCleared = true;
            this.ddHomePhoneType.AutoSize = false;
            this.ddHomePhoneType.DefaultItemsCountInDropDown = 20;
            this.ddHomePhoneType.Disabled = false;
            this.ddHomePhoneType.DropDownAnimationEnabled = true;
            this.ddHomePhoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddHomePhoneType.Location = new System.Drawing.Point(270, 168);
            this.ddHomePhoneType.MaxDropDownItems = 20;
            this.ddHomePhoneType.Name = "ddHomePhoneType";
            this.ddHomePhoneType.Size = new System.Drawing.Size(96, 20);
            this.ddHomePhoneType.TabIndex = 8;
            this.ddHomePhoneType.ThemeName = "ControlDefault";
            this.ddHomePhoneType.ToolTipText = null;
            // 
            // tbZip
            // 
            this.tbZip.Disabled = false;
            this.tbZip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbZip.IsReadOnlyMt = false;
            this.tbZip.Location = new System.Drawing.Point(81, 116);
            this.tbZip.MaxLength = 100;
            this.tbZip.Name = "tbZip";
            this.tbZip.ShowNullText = true;
            this.tbZip.Size = new System.Drawing.Size(125, 20);
            this.tbZip.TabIndex = 4;
            this.tbZip.ThemeName = "ControlDefault";
            this.tbZip.ToolTipText = null;
            // 
            // tbHomePhone
            // 
            this.tbHomePhone.Disabled = false;
            this.tbHomePhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbHomePhone.IsReadOnlyMt = false;
            this.tbHomePhone.Location = new System.Drawing.Point(81, 168);
            this.tbHomePhone.MaxLength = 100;
            this.tbHomePhone.Name = "tbHomePhone";
            this.tbHomePhone.ShowNullText = true;
            this.tbHomePhone.Size = new System.Drawing.Size(125, 20);
            this.tbHomePhone.TabIndex = 7;
            this.tbHomePhone.ThemeName = "ControlDefault";
            this.tbHomePhone.ToolTipText = null;
            // 
            // tbDateRangeDisplay
            // 
            this.tbDateRangeDisplay.BackColor = System.Drawing.SystemColors.Info;
            this.tbDateRangeDisplay.Disabled = false;
            this.tbDateRangeDisplay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDateRangeDisplay.IsReadOnly = true;
            this.tbDateRangeDisplay.IsReadOnlyMt = true;
            this.tbDateRangeDisplay.Location = new System.Drawing.Point(80, 194);
            this.tbDateRangeDisplay.MaxLength = 100;
            this.tbDateRangeDisplay.Name = "tbDateRangeDisplay";
            this.tbDateRangeDisplay.ShowNullText = true;
            this.tbDateRangeDisplay.Size = new System.Drawing.Size(292, 20);
            this.tbDateRangeDisplay.TabIndex = 9;
            this.tbDateRangeDisplay.ThemeName = "ControlDefault";
            this.tbDateRangeDisplay.ToolTipText = null;
            // 
            // vSeparatorBar
            // 
            this.vSeparatorBar.Location = new System.Drawing.Point(430, 7);
            this.vSeparatorBar.Name = "vSeparatorBar";
            this.vSeparatorBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.vSeparatorBar.Size = new System.Drawing.Size(4, 207);
            this.vSeparatorBar.TabIndex = 112;
            // 
            // tgCurrentAddress
            // 
            this.tgCurrentAddress.AllowAnimation = false;
            this.tgCurrentAddress.Disabled = false;
            this.tgCurrentAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgCurrentAddress.Location = new System.Drawing.Point(374, 6);
            this.tgCurrentAddress.Name = "tgCurrentAddress";
            this.tgCurrentAddress.OffText = "NO";
            this.tgCurrentAddress.OnText = "YES";
            this.tgCurrentAddress.Size = new System.Drawing.Size(50, 20);
            this.tgCurrentAddress.SwitchElasticity = 0.2D;
            this.tgCurrentAddress.TabIndex = 10;
            this.tgCurrentAddress.ThemeName = "ControlDefault";
            this.tgCurrentAddress.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgCurrentAddress.ToolTipText = null;
            // 
            // tbAddress
            // 
            this.tbAddress.AcceptsReturn = true;
            this.tbAddress.Disabled = false;
            this.tbAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAddress.IsReadOnlyMt = false;
            this.tbAddress.Location = new System.Drawing.Point(81, 33);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ShowNullText = true;
            this.tbAddress.Size = new System.Drawing.Size(343, 51);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.ThemeName = "ControlDefault";
            this.tbAddress.ToolTipText = null;
            // 
            // btnDeleteAddress
            // 
            this.btnDeleteAddress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAddress.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDeleteAddress.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_20x20;
            this.btnDeleteAddress.Location = new System.Drawing.Point(437, 4);
            this.btnDeleteAddress.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteAddress.Name = "btnDeleteAddress";
            this.btnDeleteAddress.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeleteAddress.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteAddress.TabIndex = 11;
            this.btnDeleteAddress.ThemeName = "ControlDefault";
            this.btnDeleteAddress.ToolTipText = "";
            // 
            // tbStdAddressType
            // 
            this.tbStdAddressType.BackColor = System.Drawing.SystemColors.Info;
            this.tbStdAddressType.Disabled = false;
            this.tbStdAddressType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbStdAddressType.IsReadOnly = true;
            this.tbStdAddressType.IsReadOnlyMt = true;
            this.tbStdAddressType.Location = new System.Drawing.Point(440, 45);
            this.tbStdAddressType.MaxLength = 100;
            this.tbStdAddressType.Name = "tbStdAddressType";
            this.tbStdAddressType.ShowNullText = true;
            this.tbStdAddressType.Size = new System.Drawing.Size(202, 20);
            this.tbStdAddressType.TabIndex = 0;
            this.tbStdAddressType.TabStop = false;
            this.tbStdAddressType.ThemeName = "ControlDefault";
            this.tbStdAddressType.ToolTipText = null;
            // 
            // ddCity
            // 
            this.ddCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCity.AutoSize = false;
            this.ddCity.DefaultItemsCountInDropDown = 20;
            this.ddCity.Disabled = false;
            this.ddCity.DropDownAnimationEnabled = true;
            this.ddCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCity.Location = new System.Drawing.Point(81, 90);
            this.ddCity.MaxDropDownItems = 20;
            this.ddCity.Name = "ddCity";
            this.ddCity.Size = new System.Drawing.Size(187, 20);
            this.ddCity.TabIndex = 2;
            this.ddCity.ThemeName = "ControlDefault";
            this.ddCity.ToolTipText = null;
            // 
            // ddCounty
            // 
            this.ddCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCounty.AutoSize = false;
            this.ddCounty.DefaultItemsCountInDropDown = 20;
            this.ddCounty.Disabled = false;
            this.ddCounty.DropDownAnimationEnabled = true;
            this.ddCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCounty.Location = new System.Drawing.Point(281, 117);
            this.ddCounty.MaxDropDownItems = 20;
            this.ddCounty.Name = "ddCounty";
            this.ddCounty.Size = new System.Drawing.Size(143, 20);
            this.ddCounty.TabIndex = 5;
            this.ddCounty.ThemeName = "ControlDefault";
            this.ddCounty.ToolTipText = null;
            // 
            // ddAddressType
            // 
            this.ddAddressType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAddressType.AutoSize = false;
            this.ddAddressType.DefaultItemsCountInDropDown = 20;
            this.ddAddressType.Disabled = false;
            this.ddAddressType.DropDownAnimationEnabled = true;
            this.ddAddressType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAddressType.Location = new System.Drawing.Point(81, 7);
            this.ddAddressType.MaxDropDownItems = 20;
            this.ddAddressType.Name = "ddAddressType";
            this.ddAddressType.Size = new System.Drawing.Size(187, 20);
            this.ddAddressType.TabIndex = 0;
            this.ddAddressType.ThemeName = "ControlDefault";
            this.ddAddressType.ToolTipText = null;
            // 
            // AddressMaintUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddAddressType);
            this.Controls.Add(this.ddCounty);
            this.Controls.Add(this.ddCity);
            this.Controls.Add(this.tbStdAddressType);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tgCurrentAddress);
            this.Controls.Add(this.vSeparatorBar);
            this.Controls.Add(this.tbDateRangeDisplay);
            this.Controls.Add(this.tbHomePhone);
            this.Controls.Add(this.tbZip);
            this.Controls.Add(this.ddHomePhoneType);
            this.Controls.Add(this.ddCountry);
            this.Controls.Add(this.ddState);
            this.Controls.Add(this.btnDeleteAddress);
            this.Controls.Add(this.btnEditDateRange);
            this.Controls.Add(this.lblDateRange);
            this.Controls.Add(this.lblHomePhoneType);
            this.Controls.Add(this.lblHomePhone);
            this.Controls.Add(this.lblCurrentAddress);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblAddressType);
            this.Name = "AddressMaintUserControl";
            this.Size = new System.Drawing.Size(466, 227);
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHomePhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateRangeDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vSeparatorBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCurrentAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStdAddressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressType)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtLabel lblCountry;
        private prironor.Shared.CustomControls.MtLabel lblCounty;
        private prironor.Shared.CustomControls.MtLabel lblZip;
        private prironor.Shared.CustomControls.MtLabel lblCity;
        private prironor.Shared.CustomControls.MtLabel lblState;
        private prironor.Shared.CustomControls.MtLabel lblAddress;
        private prironor.Shared.CustomControls.MtLabel lblAddressType;
        private prironor.Shared.CustomControls.MtLabel lblCurrentAddress;
        private prironor.Shared.CustomControls.MtLabel lblHomePhone;
        private prironor.Shared.CustomControls.MtLabel lblHomePhoneType;
        private prironor.Shared.CustomControls.MtLabel lblDateRange;
        private prironor.Shared.CustomControls.MtImageButtonField btnEditDateRange;
        private prironor.Shared.CustomControls.MtImageButtonField btnDeleteAddress;
        private prironor.Shared.CustomControls.MtComboBox ddState;
        private prironor.Shared.CustomControls.MtComboBox ddCountry;
        private prironor.Shared.CustomControls.MtComboBox ddHomePhoneType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbZip;
        private prironor.Shared.CustomControls.MtTextBoxControl tbHomePhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDateRangeDisplay;
        private Telerik.WinControls.UI.RadSeparator vSeparatorBar;
        private prironor.Shared.CustomControls.MtToggle tgCurrentAddress;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAddress;
        private prironor.Shared.CustomControls.MtTextBoxControl tbStdAddressType;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddCity;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddCounty;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddAddressType;
    }
}
