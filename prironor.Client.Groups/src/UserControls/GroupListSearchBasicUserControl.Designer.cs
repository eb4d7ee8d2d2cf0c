namespace prironor.Client.Groups.UserControls
{
    partial class GroupListSearchBasicUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.popStatusContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.lblCity = new prironor.Shared.CustomControls.MtLabel();
            this.lblZipCode = new prironor.Shared.CustomControls.MtLabel();
            this.lblEmail = new prironor.Shared.CustomControls.MtLabel();
            this.lblWebsite = new prironor.Shared.CustomControls.MtLabel();
            this.lblContactName = new prironor.Shared.CustomControls.MtLabel();
            this.lblContactPhone = new prironor.Shared.CustomControls.MtLabel();
            this.lblCurrentAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblState = new prironor.Shared.CustomControls.MtLabel();
            this.lblCounty = new prironor.Shared.CustomControls.MtLabel();
            this.tbZipCode = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbWebsite = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbContactName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPhone = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddCity = new prironor.Shared.CustomControls.MtComboBox();
            this.ddState = new prironor.Shared.CustomControls.MtComboBox();
            this.ddCounty = new prironor.Shared.CustomControls.MtComboBox();
            this.ddCurrentAddress = new prironor.Shared.CustomControls.MtComboBox();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.ddGroup = new prironor.Shared.CustomControls.MtComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrentAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = false;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCity.ForeColor = System.Drawing.Color.Black;
            this.lblCity.Location = new System.Drawing.Point(3, 38);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(100, 20);
            this.lblCity.TabIndex = 32;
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
            this.lblZipCode.Location = new System.Drawing.Point(3, 64);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(100, 20);
            this.lblZipCode.TabIndex = 33;
            this.lblZipCode.Text = "Postal Code";
            this.lblZipCode.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZipCode.ThemeName = "ControlDefault";
            this.lblZipCode.ToolTipText = null;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = false;
            this.lblEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(3, 90);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(100, 20);
            this.lblEmail.TabIndex = 34;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmail.ThemeName = "ControlDefault";
            this.lblEmail.ToolTipText = null;
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = false;
            this.lblWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWebsite.ForeColor = System.Drawing.Color.Black;
            this.lblWebsite.Location = new System.Drawing.Point(3, 116);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(100, 20);
            this.lblWebsite.TabIndex = 35;
            this.lblWebsite.Text = "Website";
            this.lblWebsite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWebsite.ThemeName = "ControlDefault";
            this.lblWebsite.ToolTipText = null;
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = false;
            this.lblContactName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblContactName.ForeColor = System.Drawing.Color.Black;
            this.lblContactName.Location = new System.Drawing.Point(3, 142);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(100, 20);
            this.lblContactName.TabIndex = 36;
            this.lblContactName.Text = "Contact Name";
            this.lblContactName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblContactName.ThemeName = "ControlDefault";
            this.lblContactName.ToolTipText = null;
            // 
            // lblContactPhone
            // 
            this.lblContactPhone.AutoSize = false;
            this.lblContactPhone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblContactPhone.ForeColor = System.Drawing.Color.Black;
            this.lblContactPhone.Location = new System.Drawing.Point(3, 168);
            this.lblContactPhone.Name = "lblContactPhone";
            this.lblContactPhone.Size = new System.Drawing.Size(100, 20);
            this.lblContactPhone.TabIndex = 37;
            this.lblContactPhone.Text = "Contact Phone";
            this.lblContactPhone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblContactPhone.ThemeName = "ControlDefault";
            this.lblContactPhone.ToolTipText = null;
            // 
            // lblCurrentAddress
            // 
            this.lblCurrentAddress.AutoSize = false;
            this.lblCurrentAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCurrentAddress.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentAddress.Location = new System.Drawing.Point(3, 194);
            this.lblCurrentAddress.Name = "lblCurrentAddress";
            this.lblCurrentAddress.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentAddress.TabIndex = 38;
            this.lblCurrentAddress.Text = "Current Address";
            this.lblCurrentAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentAddress.ThemeName = "ControlDefault";
            this.lblCurrentAddress.ToolTipText = null;
            // 
            // lblState
            // 
            this.lblState.AutoSize = false;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblState.ForeColor = System.Drawing.Color.Black;
            this.lblState.Location = new System.Drawing.Point(288, 38);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(90, 20);
            this.lblState.TabIndex = 39;
            this.lblState.Text = "State/Province";
            this.lblState.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.ThemeName = "ControlDefault";
            this.lblState.ToolTipText = null;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = false;
            this.lblCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCounty.ForeColor = System.Drawing.Color.Black;
            this.lblCounty.Location = new System.Drawing.Point(245, 64);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(48, 20);
            this.lblCounty.TabIndex = 40;
            this.lblCounty.Text = "County";
            this.lblCounty.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCounty.ThemeName = "ControlDefault";
            this.lblCounty.ToolTipText = null;
            // 
            // tbZipCode
            // 
            this.tbZipCode.Disabled = false;
            this.tbZipCode.IsReadOnlyMt = false;
            this.tbZipCode.Location = new System.Drawing.Point(109, 64);
            this.tbZipCode.MaxLength = 100;
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.ShowNullText = true;
            this.tbZipCode.Size = new System.Drawing.Size(104, 20);
            this.tbZipCode.TabIndex = 3;
            this.tbZipCode.ThemeName = "ControlDefault";
            this.tbZipCode.ToolTipText = null;
            // 
            // tbEmail
            // 
            this.tbEmail.Disabled = false;
            this.tbEmail.IsReadOnlyMt = false;
            this.tbEmail.Location = new System.Drawing.Point(109, 90);
            this.tbEmail.MaxLength = 100;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.ShowNullText = true;
            this.tbEmail.Size = new System.Drawing.Size(345, 20);
            this.tbEmail.TabIndex = 5;
            this.tbEmail.ThemeName = "ControlDefault";
            this.tbEmail.ToolTipText = null;
            // 
            // tbWebsite
            // 
            this.tbWebsite.Disabled = false;
            this.tbWebsite.IsReadOnlyMt = false;
            this.tbWebsite.Location = new System.Drawing.Point(109, 116);
            this.tbWebsite.MaxLength = 100;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.ShowNullText = true;
            this.tbWebsite.Size = new System.Drawing.Size(311, 20);
            this.tbWebsite.TabIndex = 6;
            this.tbWebsite.ThemeName = "ControlDefault";
            this.tbWebsite.ToolTipText = null;
            // 
            // tbContactName
            // 
            this.tbContactName.Disabled = false;
            this.tbContactName.IsReadOnlyMt = false;
            this.tbContactName.Location = new System.Drawing.Point(109, 142);
            this.tbContactName.MaxLength = 100;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.ShowNullText = true;
            this.tbContactName.Size = new System.Drawing.Size(311, 20);
            this.tbContactName.TabIndex = 7;
            this.tbContactName.ThemeName = "ControlDefault";
            this.tbContactName.ToolTipText = null;
            // 
            // tbPhone
            // 
            this.tbPhone.Disabled = false;
            this.tbPhone.IsReadOnlyMt = false;
            this.tbPhone.Location = new System.Drawing.Point(109, 168);
            this.tbPhone.MaxLength = 100;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.ShowNullText = true;
            this.tbPhone.Size = new System.Drawing.Size(104, 20);
            this.tbPhone.TabIndex = 8;
            this.tbPhone.ThemeName = "ControlDefault";
            this.tbPhone.ToolTipText = null;
            // 
            // ddCity
            // 
            this.ddCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCity.AutoSize = false;
            this.ddCity.DefaultItemsCountInDropDown = 20;
            this.ddCity.Disabled = false;
            this.ddCity.DropDownAnimationEnabled = true;
            this.ddCity.Location = new System.Drawing.Point(109, 38);
            this.ddCity.MaxDropDownItems = 20;
            this.ddCity.Name = "ddCity";
            this.ddCity.Size = new System.Drawing.Size(173, 20);
            this.ddCity.TabIndex = 1;
            this.ddCity.ThemeName = "ControlDefault";
            this.ddCity.ToolTipText = null;
            // 
            // ddState
            // 
            this.ddState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddState.AutoSize = false;
            this.ddState.DefaultItemsCountInDropDown = 20;
            this.ddState.Disabled = false;
            this.ddState.DropDownAnimationEnabled = true;
            this.ddState.Location = new System.Drawing.Point(384, 38);
            this.ddState.MaxDropDownItems = 20;
            this.ddState.Name = "ddState";
            this.ddState.Size = new System.Drawing.Size(70, 20);
            this.ddState.TabIndex = 2;
            this.ddState.ThemeName = "ControlDefault";
            this.ddState.ToolTipText = null;
            // 
            // ddCounty
            // 
            this.ddCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCounty.AutoSize = false;
            this.ddCounty.DefaultItemsCountInDropDown = 20;
            this.ddCounty.Disabled = false;
            this.ddCounty.DropDownAnimationEnabled = true;
            this.ddCounty.Location = new System.Drawing.Point(309, 64);
            this.ddCounty.MaxDropDownItems = 20;
            this.ddCounty.Name = "ddCounty";
            this.ddCounty.Size = new System.Drawing.Size(145, 20);
            this.ddCounty.TabIndex = 4;
            this.ddCounty.ThemeName = "ControlDefault";
            this.ddCounty.ToolTipText = null;
            // 
            // ddCurrentAddress
            // 
            this.ddCurrentAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCurrentAddress.AutoSize = false;
            this.ddCurrentAddress.DefaultItemsCountInDropDown = 20;
            this.ddCurrentAddress.Disabled = false;
            this.ddCurrentAddress.DropDownAnimationEnabled = true;
            this.ddCurrentAddress.Location = new System.Drawing.Point(109, 194);
            this.ddCurrentAddress.MaxDropDownItems = 20;
            this.ddCurrentAddress.Name = "ddCurrentAddress";
            this.ddCurrentAddress.Size = new System.Drawing.Size(86, 20);
            this.ddCurrentAddress.TabIndex = 9;
            this.ddCurrentAddress.ThemeName = "ControlDefault";
            this.ddCurrentAddress.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.ForeColor = System.Drawing.Color.Black;
            this.mtLabel1.Location = new System.Drawing.Point(3, 12);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(100, 20);
            this.mtLabel1.TabIndex = 42;
            this.mtLabel1.Text = "Group";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // ddGroup
            // 
            this.ddGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGroup.AutoSize = false;
            this.ddGroup.DefaultItemsCountInDropDown = 20;
            this.ddGroup.Disabled = false;
            this.ddGroup.DropDownAnimationEnabled = true;
            this.ddGroup.Location = new System.Drawing.Point(109, 12);
            this.ddGroup.MaxDropDownItems = 20;
            this.ddGroup.Name = "ddGroup";
            this.ddGroup.Size = new System.Drawing.Size(345, 20);
            this.ddGroup.TabIndex = 0;
            this.ddGroup.ThemeName = "ControlDefault";
            this.ddGroup.ToolTipText = null;
            // 
            // GroupListSearchBasicUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddGroup);
            this.Controls.Add(this.mtLabel1);
            this.Controls.Add(this.ddCurrentAddress);
            this.Controls.Add(this.ddCounty);
            this.Controls.Add(this.ddState);
            this.Controls.Add(this.ddCity);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbContactName);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbZipCode);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblCurrentAddress);
            this.Controls.Add(this.lblContactPhone);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblZipCode);
            this.Controls.Add(this.lblCity);
            this.Name = "GroupListSearchBasicUserControl";
            this.Size = new System.Drawing.Size(613, 376);
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrentAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadContextMenu popTextContextMenu;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
        private Telerik.WinControls.UI.RadContextMenu popStatusContextMenu;
        private Shared.CustomControls.MtLabel lblCity;
        private Shared.CustomControls.MtLabel lblZipCode;
        private Shared.CustomControls.MtLabel lblEmail;
        private Shared.CustomControls.MtLabel lblWebsite;
        private Shared.CustomControls.MtLabel lblContactName;
        private Shared.CustomControls.MtLabel lblContactPhone;
        private Shared.CustomControls.MtLabel lblCurrentAddress;
        private Shared.CustomControls.MtLabel lblState;
        private Shared.CustomControls.MtLabel lblCounty;
        private Shared.CustomControls.MtTextBoxControl tbZipCode;
        private Shared.CustomControls.MtTextBoxControl tbEmail;
        private Shared.CustomControls.MtTextBoxControl tbWebsite;
        private Shared.CustomControls.MtTextBoxControl tbContactName;
        private Shared.CustomControls.MtTextBoxControl tbPhone;
        private prironor.Shared.CustomControls.MtComboBox ddCity;
        private prironor.Shared.CustomControls.MtComboBox ddState;
        private prironor.Shared.CustomControls.MtComboBox ddCounty;
        private prironor.Shared.CustomControls.MtComboBox ddCurrentAddress;
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddGroup;
    }
}
