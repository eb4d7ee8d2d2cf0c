namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class CountryChildUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
            this.lblAbbreviation = new prironor.Shared.CustomControls.MtLabel();
            this.tbAbbreviation = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblAddressFormat = new prironor.Shared.CustomControls.MtLabel();
            this.ddAddressFormat = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressFormat)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(18, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 20);
            this.lblName.TabIndex = 179;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.Disabled = false;
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(104, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            this.tgIsDefault.AllowAnimation = false;
            this.tgIsDefault.Disabled = false;
            this.tgIsDefault.Location = new System.Drawing.Point(104, 81);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.SwitchElasticity = 0.2D;
            this.tgIsDefault.TabIndex = 3;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(35, 81);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // lblAbbreviation
            // 
            this.lblAbbreviation.AutoSize = false;
            this.lblAbbreviation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAbbreviation.ForeColor = System.Drawing.Color.Black;
            this.lblAbbreviation.Location = new System.Drawing.Point(18, 29);
            this.lblAbbreviation.Name = "lblAbbreviation";
            this.lblAbbreviation.Size = new System.Drawing.Size(80, 20);
            this.lblAbbreviation.TabIndex = 185;
            this.lblAbbreviation.Text = "Abbreviation";
            this.lblAbbreviation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAbbreviation.ThemeName = "ControlDefault";
            this.lblAbbreviation.ToolTipText = null;
            // 
            // tbAbbreviation
            // 
            this.tbAbbreviation.Disabled = false;
            this.tbAbbreviation.IsReadOnlyMt = false;
            this.tbAbbreviation.Location = new System.Drawing.Point(104, 29);
            this.tbAbbreviation.MaxLength = 100;
            this.tbAbbreviation.Name = "tbAbbreviation";
            this.tbAbbreviation.ShowNullText = true;
            this.tbAbbreviation.Size = new System.Drawing.Size(50, 20);
            this.tbAbbreviation.TabIndex = 1;
            this.tbAbbreviation.ThemeName = "ControlDefault";
            this.tbAbbreviation.ToolTipText = null;
            // 
            // lblAddressFormat
            // 
            this.lblAddressFormat.AutoSize = false;
            this.lblAddressFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAddressFormat.ForeColor = System.Drawing.Color.Black;
            this.lblAddressFormat.Location = new System.Drawing.Point(3, 53);
            this.lblAddressFormat.Name = "lblAddressFormat";
            this.lblAddressFormat.Size = new System.Drawing.Size(95, 20);
            this.lblAddressFormat.TabIndex = 187;
            this.lblAddressFormat.Text = "Address Format";
            this.lblAddressFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddressFormat.ThemeName = "ControlDefault";
            this.lblAddressFormat.ToolTipText = null;
            // 
            // ddAddressFormat
            // 
            this.ddAddressFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAddressFormat.AutoSize = false;
            this.ddAddressFormat.DefaultItemsCountInDropDown = 20;
            this.ddAddressFormat.Disabled = false;
            this.ddAddressFormat.DropDownAnimationEnabled = true;
            this.ddAddressFormat.Location = new System.Drawing.Point(104, 55);
            this.ddAddressFormat.MaxDropDownItems = 20;
            this.ddAddressFormat.Name = "ddAddressFormat";
            this.ddAddressFormat.Size = new System.Drawing.Size(161, 20);
            this.ddAddressFormat.TabIndex = 2;
            this.ddAddressFormat.ThemeName = "ControlDefault";
            this.ddAddressFormat.ToolTipText = null;
            // 
            // CountryChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAddressFormat);
            this.Controls.Add(this.ddAddressFormat);
            this.Controls.Add(this.lblAbbreviation);
            this.Controls.Add(this.tbAbbreviation);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "CountryChildUserControl";
            this.Size = new System.Drawing.Size(342, 115);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddressFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAddressFormat)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtToggle tgIsDefault;
        private prironor.Shared.CustomControls.MtLabel lblDefault;
        private prironor.Shared.CustomControls.MtLabel lblAbbreviation;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAbbreviation;
        private prironor.Shared.CustomControls.MtLabel lblAddressFormat;
        private prironor.Shared.CustomControls.MtComboBox ddAddressFormat;
    }
}
