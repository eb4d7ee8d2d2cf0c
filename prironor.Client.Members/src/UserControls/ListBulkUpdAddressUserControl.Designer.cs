namespace prironor.Client.Members.UserControls
{
    partial class ListBulkUpdAddressUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ddCity = new prironor.Shared.CustomControls.MtComboBox();
            this.lblCity = new prironor.Shared.CustomControls.MtLabel();
            this.lblHomePhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblZip = new prironor.Shared.CustomControls.MtLabel();
            this.lblHomePhoneType = new prironor.Shared.CustomControls.MtLabel();
            this.ddHomePhoneType = new prironor.Shared.CustomControls.MtComboBox();
            this.tbZip = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbHomePhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblClear = new prironor.Shared.CustomControls.MtLabel();
            this.tgClearZip = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearHomePhone = new prironor.Shared.CustomControls.MtToggle();
            this.tbAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblAddress = new prironor.Shared.CustomControls.MtLabel();
            this.tgClearAddress = new prironor.Shared.CustomControls.MtToggle();
            this.lblState = new prironor.Shared.CustomControls.MtLabel();
            this.ddState = new prironor.Shared.CustomControls.MtComboBox();
            this.lblCounty = new prironor.Shared.CustomControls.MtLabel();
            this.ddCounty = new prironor.Shared.CustomControls.MtComboBox();
            this.lblCountry = new prironor.Shared.CustomControls.MtLabel();
            this.ddCountry = new prironor.Shared.CustomControls.MtComboBox();
            this.tgClearCity = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearState = new prironor.Shared.CustomControls.MtToggle();
            this.tgClearCounty = new prironor.Shared.CustomControls.MtToggle();
            this.lblAddressType = new prironor.Shared.CustomControls.MtLabel();
            this.ddAddressType = new prironor.Shared.CustomControls.MtComboBox();
            this.mtSeparatorHorz2 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHomePhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressType)).BeginInit();
            this.SuspendLayout();
            // 
            // ddCity
            // 
            this.ddCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCity.AutoSize = false;
            this.ddCity.CausesValidation = false;
            this.ddCity.DefaultItemsCountInDropDown = 20;
            this.ddCity.Disabled = false;
            this.ddCity.Location = new System.Drawing.Point(115, 113);
            this.ddCity.MaxDropDownItems = 20;
            this.ddCity.Name = "ddCity";
            this.ddCity.Size = new System.Drawing.Size(194, 20);
            this.ddCity.TabIndex = 3;
            this.ddCity.ThemeName = "ControlDefault";
            this.ddCity.ToolTipText = null;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = false;
            this.lblCity.Location = new System.Drawing.Point(4, 113);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(105, 20);
            this.lblCity.TabIndex = 20;
            this.lblCity.Text = "City";
            this.lblCity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.ThemeName = "ControlDefault";
            this.lblCity.ToolTipText = null;
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = false;
            this.lblHomePhone.Location = new System.Drawing.Point(4, 243);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(105, 20);
            this.lblHomePhone.TabIndex = 21;
            this.lblHomePhone.Text = "Home Phone";
            this.lblHomePhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHomePhone.ThemeName = "ControlDefault";
            this.lblHomePhone.ToolTipText = null;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = false;
            this.lblZip.Location = new System.Drawing.Point(4, 191);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(105, 20);
            this.lblZip.TabIndex = 22;
            this.lblZip.Text = "ZIP";
            this.lblZip.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZip.ThemeName = "ControlDefault";
            this.lblZip.ToolTipText = null;
            // 
            // lblHomePhoneType
            // 
            this.lblHomePhoneType.AutoSize = false;
            this.lblHomePhoneType.Location = new System.Drawing.Point(4, 269);
            this.lblHomePhoneType.Name = "lblHomePhoneType";
            this.lblHomePhoneType.Size = new System.Drawing.Size(105, 20);
            this.lblHomePhoneType.TabIndex = 28;
            this.lblHomePhoneType.Text = "Type";
            this.lblHomePhoneType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHomePhoneType.ThemeName = "ControlDefault";
            this.lblHomePhoneType.ToolTipText = null;
            // 
            // ddHomePhoneType
            // 
            this.ddHomePhoneType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddHomePhoneType.AutoSize = false;
            this.ddHomePhoneType.CausesValidation = false;
            this.ddHomePhoneType.DefaultItemsCountInDropDown = 20;
            this.ddHomePhoneType.Disabled = false;
            this.ddHomePhoneType.Location = new System.Drawing.Point(115, 269);
            this.ddHomePhoneType.MaxDropDownItems = 20;
            this.ddHomePhoneType.Name = "ddHomePhoneType";
            this.ddHomePhoneType.Size = new System.Drawing.Size(95, 20);
            this.ddHomePhoneType.TabIndex = 14;
            this.ddHomePhoneType.ThemeName = "ControlDefault";
            this.ddHomePhoneType.ToolTipText = null;
            // 
            // tbZip
            // 
            this.tbZip.CausesValidation = false;
            this.tbZip.Disabled = false;
            this.tbZip.IsReadOnlyMt = false;
            this.tbZip.Location = new System.Drawing.Point(115, 191);
            this.tbZip.MaxLength = 100;
            this.tbZip.Name = "tbZip";
            this.tbZip.ShowNullText = true;
            this.tbZip.Size = new System.Drawing.Size(95, 20);
            this.tbZip.TabIndex = 9;
            this.tbZip.ToolTipText = null;
            // 
            // tbHomePhone
            // 
            this.tbHomePhone.CausesValidation = false;
            this.tbHomePhone.Disabled = false;
            this.tbHomePhone.IsReadOnlyMt = false;
            this.tbHomePhone.Location = new System.Drawing.Point(115, 243);
            this.tbHomePhone.MaxLength = 100;
            this.tbHomePhone.Name = "tbHomePhone";
            this.tbHomePhone.ShowNullText = true;
            this.tbHomePhone.Size = new System.Drawing.Size(95, 20);
            this.tbHomePhone.TabIndex = 12;
            this.tbHomePhone.ToolTipText = null;
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = false;
            this.lblClear.Location = new System.Drawing.Point(416, 26);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(48, 20);
            this.lblClear.TabIndex = 44;
            this.lblClear.Text = "Clear";
            this.lblClear.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClear.ThemeName = "ControlDefault";
            this.lblClear.ToolTipText = null;
            // 
            // tgClearZip
            // 
            this.tgClearZip.Disabled = false;
            this.tgClearZip.Location = new System.Drawing.Point(416, 191);
            this.tgClearZip.Name = "tgClearZip";
            this.tgClearZip.OffText = "NO";
            this.tgClearZip.OnText = "Yes";
            this.tgClearZip.Size = new System.Drawing.Size(50, 20);
            this.tgClearZip.TabIndex = 10;
            this.tgClearZip.ToolTipText = null;
            this.tgClearZip.Value = false;
            // 
            // tgClearHomePhone
            // 
            this.tgClearHomePhone.Disabled = false;
            this.tgClearHomePhone.Location = new System.Drawing.Point(416, 243);
            this.tgClearHomePhone.Name = "tgClearHomePhone";
            this.tgClearHomePhone.OffText = "NO";
            this.tgClearHomePhone.OnText = "Yes";
            this.tgClearHomePhone.Size = new System.Drawing.Size(50, 20);
            this.tgClearHomePhone.TabIndex = 13;
            this.tgClearHomePhone.ToolTipText = null;
            this.tgClearHomePhone.Value = false;
            // 
            // tbAddress
            // 
            this.tbAddress.AcceptsReturn = true;
            this.tbAddress.CausesValidation = false;
            this.tbAddress.Disabled = false;
            this.tbAddress.IsReadOnlyMt = false;
            this.tbAddress.Location = new System.Drawing.Point(115, 52);
            this.tbAddress.MaxLength = 100;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ShowNullText = true;
            this.tbAddress.Size = new System.Drawing.Size(293, 55);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.ToolTipText = null;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = false;
            this.lblAddress.Location = new System.Drawing.Point(4, 52);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(105, 20);
            this.lblAddress.TabIndex = 63;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ThemeName = "ControlDefault";
            this.lblAddress.ToolTipText = null;
            // 
            // tgClearAddress
            // 
            this.tgClearAddress.Disabled = false;
            this.tgClearAddress.Location = new System.Drawing.Point(416, 52);
            this.tgClearAddress.Name = "tgClearAddress";
            this.tgClearAddress.OffText = "NO";
            this.tgClearAddress.OnText = "Yes";
            this.tgClearAddress.Size = new System.Drawing.Size(50, 20);
            this.tgClearAddress.TabIndex = 2;
            this.tgClearAddress.ToolTipText = null;
            this.tgClearAddress.Value = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = false;
            this.lblState.Location = new System.Drawing.Point(4, 165);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(105, 20);
            this.lblState.TabIndex = 70;
            this.lblState.Text = "State";
            this.lblState.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.ThemeName = "ControlDefault";
            this.lblState.ToolTipText = null;
            // 
            // ddState
            // 
            this.ddState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddState.AutoSize = false;
            this.ddState.CausesValidation = false;
            this.ddState.DefaultItemsCountInDropDown = 20;
            this.ddState.Disabled = false;
            this.ddState.Location = new System.Drawing.Point(115, 165);
            this.ddState.MaxDropDownItems = 20;
            this.ddState.Name = "ddState";
            this.ddState.Size = new System.Drawing.Size(64, 20);
            this.ddState.TabIndex = 7;
            this.ddState.ThemeName = "ControlDefault";
            this.ddState.ToolTipText = null;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = false;
            this.lblCounty.Location = new System.Drawing.Point(4, 139);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(105, 20);
            this.lblCounty.TabIndex = 72;
            this.lblCounty.Text = "County";
            this.lblCounty.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCounty.ThemeName = "ControlDefault";
            this.lblCounty.ToolTipText = null;
            // 
            // ddCounty
            // 
            this.ddCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCounty.AutoSize = false;
            this.ddCounty.CausesValidation = false;
            this.ddCounty.DefaultItemsCountInDropDown = 20;
            this.ddCounty.Disabled = false;
            this.ddCounty.Location = new System.Drawing.Point(115, 139);
            this.ddCounty.MaxDropDownItems = 20;
            this.ddCounty.Name = "ddCounty";
            this.ddCounty.Size = new System.Drawing.Size(194, 20);
            this.ddCounty.TabIndex = 5;
            this.ddCounty.ThemeName = "ControlDefault";
            this.ddCounty.ToolTipText = null;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = false;
            this.lblCountry.Location = new System.Drawing.Point(4, 217);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(105, 20);
            this.lblCountry.TabIndex = 72;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCountry.ThemeName = "ControlDefault";
            this.lblCountry.ToolTipText = null;
            // 
            // ddCountry
            // 
            this.ddCountry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCountry.AutoSize = false;
            this.ddCountry.CausesValidation = false;
            this.ddCountry.DefaultItemsCountInDropDown = 20;
            this.ddCountry.Disabled = false;
            this.ddCountry.Location = new System.Drawing.Point(115, 217);
            this.ddCountry.MaxDropDownItems = 20;
            this.ddCountry.Name = "ddCountry";
            this.ddCountry.Size = new System.Drawing.Size(194, 20);
            this.ddCountry.TabIndex = 11;
            this.ddCountry.ThemeName = "ControlDefault";
            this.ddCountry.ToolTipText = null;
            // 
            // tgClearCity
            // 
            this.tgClearCity.Disabled = false;
            this.tgClearCity.Location = new System.Drawing.Point(416, 113);
            this.tgClearCity.Name = "tgClearCity";
            this.tgClearCity.OffText = "NO";
            this.tgClearCity.OnText = "Yes";
            this.tgClearCity.Size = new System.Drawing.Size(50, 20);
            this.tgClearCity.TabIndex = 4;
            this.tgClearCity.ToolTipText = null;
            this.tgClearCity.Value = false;
            // 
            // tgClearState
            // 
            this.tgClearState.Disabled = false;
            this.tgClearState.Location = new System.Drawing.Point(416, 165);
            this.tgClearState.Name = "tgClearState";
            this.tgClearState.OffText = "NO";
            this.tgClearState.OnText = "Yes";
            this.tgClearState.Size = new System.Drawing.Size(50, 20);
            this.tgClearState.TabIndex = 8;
            this.tgClearState.ToolTipText = null;
            this.tgClearState.Value = false;
            // 
            // tgClearCounty
            // 
            this.tgClearCounty.Disabled = false;
            this.tgClearCounty.Location = new System.Drawing.Point(416, 139);
            this.tgClearCounty.Name = "tgClearCounty";
            this.tgClearCounty.OffText = "NO";
            this.tgClearCounty.OnText = "Yes";
            this.tgClearCounty.Size = new System.Drawing.Size(50, 20);
            this.tgClearCounty.TabIndex = 6;
            this.tgClearCounty.ToolTipText = null;
            this.tgClearCounty.Value = false;
            // 
            // lblAddressType
            // 
            this.lblAddressType.AutoSize = false;
            this.lblAddressType.Location = new System.Drawing.Point(4, 5);
            this.lblAddressType.Name = "lblAddressType";
            this.lblAddressType.Size = new System.Drawing.Size(105, 20);
            this.lblAddressType.TabIndex = 76;
            this.lblAddressType.Text = "Address Type";
            this.lblAddressType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddressType.ThemeName = "ControlDefault";
            this.lblAddressType.ToolTipText = null;
            // 
            // ddAddressType
            // 
            this.ddAddressType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAddressType.AutoSize = false;
            this.ddAddressType.CausesValidation = false;
            this.ddAddressType.DefaultItemsCountInDropDown = 20;
            this.ddAddressType.Disabled = false;
            this.ddAddressType.Location = new System.Drawing.Point(115, 5);
            this.ddAddressType.MaxDropDownItems = 20;
            this.ddAddressType.Name = "ddAddressType";
            this.ddAddressType.Size = new System.Drawing.Size(194, 20);
            this.ddAddressType.TabIndex = 0;
            this.ddAddressType.ThemeName = "ControlDefault";
            this.ddAddressType.ToolTipText = null;
            // 
            // mtSeparatorHorz2
            // 
            this.mtSeparatorHorz2.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz2.CausesValidation = false;
            this.mtSeparatorHorz2.Location = new System.Drawing.Point(4, 38);
            this.mtSeparatorHorz2.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz2.Name = "mtSeparatorHorz2";
            this.mtSeparatorHorz2.Size = new System.Drawing.Size(403, 2);
            this.mtSeparatorHorz2.TabIndex = 77;
            this.mtSeparatorHorz2.Text = "mtSeparatorHorz2";
            // 
            // ListBulkUpdAddressUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtSeparatorHorz2);
            this.Controls.Add(this.lblAddressType);
            this.Controls.Add(this.ddAddressType);
            this.Controls.Add(this.tgClearCounty);
            this.Controls.Add(this.tgClearState);
            this.Controls.Add(this.tgClearCity);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.ddCountry);
            this.Controls.Add(this.ddCounty);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.ddState);
            this.Controls.Add(this.tgClearAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tgClearHomePhone);
            this.Controls.Add(this.tgClearZip);
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.tbHomePhone);
            this.Controls.Add(this.tbZip);
            this.Controls.Add(this.ddHomePhoneType);
            this.Controls.Add(this.lblHomePhoneType);
            this.Controls.Add(this.lblHomePhone);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.ddCity);
            this.Name = "ListBulkUpdAddressUserControl";
            this.Size = new System.Drawing.Size(477, 302);
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHomePhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddHomePhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgClearCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtComboBox ddCity;
        private prironor.Shared.CustomControls.MtLabel lblCity;
        private prironor.Shared.CustomControls.MtLabel lblHomePhone;
        private prironor.Shared.CustomControls.MtLabel lblZip;
        private prironor.Shared.CustomControls.MtLabel lblHomePhoneType;
        private prironor.Shared.CustomControls.MtComboBox ddHomePhoneType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbZip;
        private prironor.Shared.CustomControls.MtTextBoxControl tbHomePhone;
        private prironor.Shared.CustomControls.MtLabel lblClear;
        private prironor.Shared.CustomControls.MtToggle tgClearZip;
        private prironor.Shared.CustomControls.MtToggle tgClearHomePhone;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAddress;
        private prironor.Shared.CustomControls.MtLabel lblAddress;
        private prironor.Shared.CustomControls.MtToggle tgClearAddress;
        private prironor.Shared.CustomControls.MtLabel lblState;
        private prironor.Shared.CustomControls.MtComboBox ddState;
        private prironor.Shared.CustomControls.MtLabel lblCounty;
        private prironor.Shared.CustomControls.MtComboBox ddCounty;
        private prironor.Shared.CustomControls.MtLabel lblCountry;
        private prironor.Shared.CustomControls.MtComboBox ddCountry;
        private prironor.Shared.CustomControls.MtToggle tgClearCity;
        private prironor.Shared.CustomControls.MtToggle tgClearState;
        private prironor.Shared.CustomControls.MtToggle tgClearCounty;
        private prironor.Shared.CustomControls.MtLabel lblAddressType;
        private prironor.Shared.CustomControls.MtComboBox ddAddressType;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz2;
    }
}
