namespace prironor.Client.Common.UserControls.Search
{
    partial class QuickSearchAttendeeUserControl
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
            this.lblName = new Shared.CustomControls.MtLabel();
            this.tbFirstName = new Shared.CustomControls.MtTextBoxControl();
            this.tbLastName = new Shared.CustomControls.MtTextBoxControl();
            this.lblCompany = new Shared.CustomControls.MtLabel();
            this.tbCompanyName = new Shared.CustomControls.MtTextBoxControl();
            this.lblCity = new Shared.CustomControls.MtLabel();
            this.lblState = new Shared.CustomControls.MtLabel();
            this.ddCity = new Shared.CustomControls.MtComboBox();
            this.ddState = new Shared.CustomControls.MtComboBox();
            this.tbPostalCode = new Shared.CustomControls.MtTextBoxControl();
            this.lblZip = new Shared.CustomControls.MtLabel();
            this.lblCounty = new Shared.CustomControls.MtLabel();
            this.ddCounty = new Shared.CustomControls.MtComboBox();
            this.btnSearch = new Shared.CustomControls.MtButton();
            this.btnReset = new Shared.CustomControls.MtButton();
            this.tgAppend = new Shared.CustomControls.MtToggle();
            this.lblAppend = new Shared.CustomControls.MtLabel();
            this.gvMain = new Shared.CustomControls.MtGrid();
            this.mtSeparatorHorz1 = new Shared.CustomControls.MtSeparatorHorz();
            this.btnRemove = new Shared.CustomControls.MtButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.Location = new System.Drawing.Point(4, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbFirstName
            // 
            this.tbFirstName.Disabled = false;
            this.tbFirstName.IsReadOnlyMt = false;
            this.tbFirstName.Location = new System.Drawing.Point(110, 4);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.NullText = "First Name";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(125, 20);
            this.tbFirstName.TabIndex = 0;
            this.tbFirstName.ToolTipText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.Disabled = false;
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(241, 4);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.NullText = "Last Name";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(174, 20);
            this.tbLastName.TabIndex = 1;
            this.tbLastName.ToolTipText = null;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = false;
            this.lblCompany.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompany.Location = new System.Drawing.Point(4, 30);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(100, 20);
            this.lblCompany.TabIndex = 1;
            this.lblCompany.Text = "Company Name";
            this.lblCompany.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompany.ThemeName = "ControlDefault";
            this.lblCompany.ToolTipText = null;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Disabled = false;
            this.tbCompanyName.IsReadOnlyMt = false;
            this.tbCompanyName.Location = new System.Drawing.Point(110, 30);
            this.tbCompanyName.MaxLength = 100;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.ShowNullText = true;
            this.tbCompanyName.Size = new System.Drawing.Size(305, 20);
            this.tbCompanyName.TabIndex = 2;
            this.tbCompanyName.ToolTipText = null;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = false;
            this.lblCity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCity.Location = new System.Drawing.Point(4, 56);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(100, 20);
            this.lblCity.TabIndex = 4;
            this.lblCity.Text = "City";
            this.lblCity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCity.ThemeName = "ControlDefault";
            this.lblCity.ToolTipText = null;
            // 
            // lblState
            // 
            this.lblState.AutoSize = false;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblState.Location = new System.Drawing.Point(299, 56);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(43, 20);
            this.lblState.TabIndex = 5;
            this.lblState.Text = "State";
            this.lblState.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblState.ThemeName = "ControlDefault";
            this.lblState.ToolTipText = null;
            // 
            // ddCity
            // 
            this.ddCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCity.AutoSize = false;
            this.ddCity.DefaultItemsCountInDropDown = 20;
            this.ddCity.Disabled = false;
            this.ddCity.DropDownAnimationEnabled = true;
            this.ddCity.Location = new System.Drawing.Point(110, 55);
            this.ddCity.MaxDropDownItems = 20;
            this.ddCity.Name = "ddCity";
            this.ddCity.Size = new System.Drawing.Size(183, 20);
            this.ddCity.TabIndex = 3;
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
            this.ddState.Location = new System.Drawing.Point(348, 56);
            this.ddState.MaxDropDownItems = 20;
            this.ddState.Name = "ddState";
            this.ddState.Size = new System.Drawing.Size(67, 20);
            this.ddState.TabIndex = 4;
            this.ddState.ThemeName = "ControlDefault";
            this.ddState.ToolTipText = null;
            // 
            // tbPostalCode
            // 
            this.tbPostalCode.Disabled = false;
            this.tbPostalCode.IsReadOnlyMt = false;
            this.tbPostalCode.Location = new System.Drawing.Point(110, 81);
            this.tbPostalCode.MaxLength = 100;
            this.tbPostalCode.Name = "tbPostalCode";
            this.tbPostalCode.ShowNullText = true;
            this.tbPostalCode.Size = new System.Drawing.Size(99, 20);
            this.tbPostalCode.TabIndex = 5;
            this.tbPostalCode.ToolTipText = null;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = false;
            this.lblZip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblZip.Location = new System.Drawing.Point(4, 81);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(100, 20);
            this.lblZip.TabIndex = 9;
            this.lblZip.Text = "Postal Code";
            this.lblZip.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblZip.ThemeName = "ControlDefault";
            this.lblZip.ToolTipText = null;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = false;
            this.lblCounty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCounty.Location = new System.Drawing.Point(215, 81);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.Size = new System.Drawing.Size(66, 20);
            this.lblCounty.TabIndex = 10;
            this.lblCounty.Text = "County";
            this.lblCounty.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCounty.ThemeName = "ControlDefault";
            this.lblCounty.ToolTipText = null;
            // 
            // ddCounty
            // 
            this.ddCounty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCounty.AutoSize = false;
            this.ddCounty.DefaultItemsCountInDropDown = 20;
            this.ddCounty.Disabled = false;
            this.ddCounty.DropDownAnimationEnabled = true;
            this.ddCounty.Location = new System.Drawing.Point(287, 82);
            this.ddCounty.MaxDropDownItems = 20;
            this.ddCounty.Name = "ddCounty";
            this.ddCounty.Size = new System.Drawing.Size(129, 20);
            this.ddCounty.TabIndex = 6;
            this.ddCounty.ThemeName = "ControlDefault";
            this.ddCounty.ToolTipText = null;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.CausesValidation = false;
            this.btnSearch.Disabled = false;
            this.btnSearch.Hidden = false;
            this.btnSearch.Location = new System.Drawing.Point(438, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnSearch.Size = new System.Drawing.Size(110, 24);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "Search";
            this.btnSearch.ThemeName = "ControlDefault";
            this.btnSearch.ToolTipText = "";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.CausesValidation = false;
            this.btnReset.Disabled = false;
            this.btnReset.Hidden = false;
            this.btnReset.Location = new System.Drawing.Point(436, 81);
            this.btnReset.Name = "btnReset";
            this.btnReset.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnReset.Size = new System.Drawing.Size(110, 24);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Reset";
            this.btnReset.ThemeName = "ControlDefault";
            this.btnReset.ToolTipText = "";
            // 
            // tgAppend
            // 
            this.tgAppend.AllowAnimation = false;
            this.tgAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tgAppend.Disabled = false;
            this.tgAppend.Location = new System.Drawing.Point(498, 34);
            this.tgAppend.Name = "tgAppend";
            this.tgAppend.OffText = "NO";
            this.tgAppend.OnText = "YES";
            this.tgAppend.Size = new System.Drawing.Size(50, 20);
            this.tgAppend.SwitchElasticity = 0.2D;
            this.tgAppend.TabIndex = 8;
            this.tgAppend.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.toolTip1.SetToolTip(this.tgAppend, "Add new search results to existing results in the list .");
            this.tgAppend.ToolTipText = null;
            // 
            // lblAppend
            // 
            this.lblAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAppend.AutoSize = false;
            this.lblAppend.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAppend.Location = new System.Drawing.Point(438, 34);
            this.lblAppend.Name = "lblAppend";
            this.lblAppend.Size = new System.Drawing.Size(54, 20);
            this.lblAppend.TabIndex = 15;
            this.lblAppend.Text = "Append";
            this.lblAppend.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAppend.ThemeName = "ControlDefault";
            this.lblAppend.ToolTipText = null;
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Location = new System.Drawing.Point(4, 122);
            // 
            // gvMain
            // 
            this.gvMain.MasterTemplate.AllowAddNewRow = false;
            this.gvMain.MasterTemplate.AllowCellContextMenu = false;
            this.gvMain.MasterTemplate.AllowColumnChooser = false;
            this.gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AllowDeleteRow = false;
            this.gvMain.MasterTemplate.AllowDragToGroup = false;
            this.gvMain.MasterTemplate.AllowEditRow = false;
            this.gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AutoGenerateColumns = false;
            this.gvMain.MasterTemplate.ShowFilteringRow = false;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(542, 175);
            this.gvMain.TabIndex = 10;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(4, 114);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(542, 2);
            this.mtSeparatorHorz1.TabIndex = 17;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.CausesValidation = false;
            this.btnRemove.Disabled = false;
            this.btnRemove.Hidden = false;
            this.btnRemove.Location = new System.Drawing.Point(4, 303);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnRemove.Size = new System.Drawing.Size(110, 24);
            this.btnRemove.TabIndex = 11;
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeName = "ControlDefault";
            this.btnRemove.ToolTipText = "";
            // 
            // QuickSearchAttendeeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.lblAppend);
            this.Controls.Add(this.tgAppend);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.ddCounty);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.tbPostalCode);
            this.Controls.Add(this.ddState);
            this.Controls.Add(this.ddCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.tbCompanyName);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.lblName);
            this.Name = "QuickSearchAttendeeUserControl";
            this.Size = new System.Drawing.Size(551, 333);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtLabel lblName;
        private Shared.CustomControls.MtTextBoxControl tbFirstName;
        private Shared.CustomControls.MtTextBoxControl tbLastName;
        private Shared.CustomControls.MtLabel lblCompany;
        private Shared.CustomControls.MtTextBoxControl tbCompanyName;
        private Shared.CustomControls.MtLabel lblCity;
        private Shared.CustomControls.MtLabel lblState;
        private Shared.CustomControls.MtComboBox ddCity;
        private Shared.CustomControls.MtComboBox ddCounty;
        private Shared.CustomControls.MtComboBox ddState;
        private Shared.CustomControls.MtTextBoxControl tbPostalCode;
        private Shared.CustomControls.MtLabel lblZip;
        private Shared.CustomControls.MtLabel lblCounty;
        private Shared.CustomControls.MtButton btnSearch;
        private Shared.CustomControls.MtLabel lblAppend;
        private Shared.CustomControls.MtButton btnReset;
        private Shared.CustomControls.MtToggle tgAppend;
        private Shared.CustomControls.MtGrid gvMain;
        private Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private Shared.CustomControls.MtButton btnRemove;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
