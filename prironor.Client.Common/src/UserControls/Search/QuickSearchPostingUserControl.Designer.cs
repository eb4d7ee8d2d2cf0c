namespace prironor.Client.Common.UserControls.Search
{
    partial class QuickSearchPostingUserControl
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
            this.lblFromDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblInclude = new prironor.Shared.CustomControls.MtLabel();
            this.ddInclude = new prironor.Shared.CustomControls.MtComboBox();
            this.lblDebitCredit = new prironor.Shared.CustomControls.MtLabel();
            this.ddDebitCredit = new prironor.Shared.CustomControls.MtComboBox();
            this.btnSearch = new prironor.Shared.CustomControls.MtButton();
            this.btnReset = new prironor.Shared.CustomControls.MtButton();
            this.tgAppend = new prironor.Shared.CustomControls.MtToggle();
            this.lblAppend = new prironor.Shared.CustomControls.MtLabel();
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.btnRemove = new prironor.Shared.CustomControls.MtButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtFromDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtToDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblToDate = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = false;
            this.lblFromDate.Location = new System.Drawing.Point(4, 4);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(100, 20);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From Date";
            this.lblFromDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFromDate.ThemeName = "ControlDefault";
            this.lblFromDate.ToolTipText = null;
            // 
            // lblInclude
            // 
            this.lblInclude.AutoSize = false;
            this.lblInclude.Location = new System.Drawing.Point(4, 56);
            this.lblInclude.Name = "lblInclude";
            this.lblInclude.Size = new System.Drawing.Size(100, 20);
            this.lblInclude.TabIndex = 4;
            this.lblInclude.Text = "Include";
            this.lblInclude.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInclude.ThemeName = "ControlDefault";
            this.lblInclude.ToolTipText = null;
            // 
            // ddInclude
            // 
            this.ddInclude.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddInclude.AutoSize = false;
            this.ddInclude.DefaultItemsCountInDropDown = 20;
            this.ddInclude.Disabled = false;
            this.ddInclude.DropDownAnimationEnabled = true;
            this.ddInclude.Location = new System.Drawing.Point(110, 55);
            this.ddInclude.MaxDropDownItems = 20;
            this.ddInclude.Name = "ddInclude";
            this.ddInclude.Size = new System.Drawing.Size(183, 20);
            this.ddInclude.TabIndex = 2;
            this.ddInclude.ThemeName = "ControlDefault";
            this.ddInclude.ToolTipText = null;
            // 
            // lblDebitCredit
            // 
            this.lblDebitCredit.AutoSize = false;
            this.lblDebitCredit.Location = new System.Drawing.Point(18, 80);
            this.lblDebitCredit.Name = "lblDebitCredit";
            this.lblDebitCredit.Size = new System.Drawing.Size(86, 20);
            this.lblDebitCredit.TabIndex = 10;
            this.lblDebitCredit.Text = "Posting Type";
            this.lblDebitCredit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDebitCredit.ThemeName = "ControlDefault";
            this.lblDebitCredit.ToolTipText = null;
            // 
            // ddDebitCredit
            // 
            this.ddDebitCredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDebitCredit.AutoSize = false;
            this.ddDebitCredit.DefaultItemsCountInDropDown = 20;
            this.ddDebitCredit.Disabled = false;
            this.ddDebitCredit.DropDownAnimationEnabled = true;
            this.ddDebitCredit.Location = new System.Drawing.Point(110, 81);
            this.ddDebitCredit.MaxDropDownItems = 20;
            this.ddDebitCredit.Name = "ddDebitCredit";
            this.ddDebitCredit.Size = new System.Drawing.Size(183, 20);
            this.ddDebitCredit.TabIndex = 3;
            this.ddDebitCredit.ThemeName = "ControlDefault";
            this.ddDebitCredit.ToolTipText = null;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.CausesValidation = false;
            this.btnSearch.Location = new System.Drawing.Point(438, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSearch.Size = new System.Drawing.Size(110, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.ThemeName = "ControlDefault";
            this.btnSearch.ToolTipText = "";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.CausesValidation = false;
            this.btnReset.Location = new System.Drawing.Point(436, 81);
            this.btnReset.Name = "btnReset";
            this.btnReset.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnReset.Size = new System.Drawing.Size(110, 24);
            this.btnReset.TabIndex = 6;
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
            this.tgAppend.TabIndex = 5;
            this.tgAppend.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.toolTip1.SetToolTip(this.tgAppend, "Add new search results to existing results in the list .");
            this.tgAppend.ToolTipText = null;
            // 
            // lblAppend
            // 
            this.lblAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAppend.AutoSize = false;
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
            // 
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
            this.gvMain.TabIndex = 7;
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
            this.btnRemove.Location = new System.Drawing.Point(4, 303);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnRemove.Size = new System.Drawing.Size(110, 24);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "Remove";
            this.btnRemove.ThemeName = "ControlDefault";
            this.btnRemove.ToolTipText = "";
            // 
            // dtFromDate
            // 
            this.dtFromDate.AutoSize = false;
            this.dtFromDate.Disabled = false;
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.Location = new System.Drawing.Point(111, 3);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(95, 20);
            this.dtFromDate.TabIndex = 0;
            this.dtFromDate.TabStop = false;
            this.dtFromDate.ThemeName = "ControlDefault";
            this.dtFromDate.ToolTipText = null;
            this.dtFromDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtToDate
            // 
            this.dtToDate.AutoSize = false;
            this.dtToDate.Disabled = false;
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.Location = new System.Drawing.Point(111, 29);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(95, 20);
            this.dtToDate.TabIndex = 1;
            this.dtToDate.TabStop = false;
            this.dtToDate.ThemeName = "ControlDefault";
            this.dtToDate.ToolTipText = null;
            this.dtToDate.Value = new System.DateTime(((long)(0)));
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = false;
            this.lblToDate.Location = new System.Drawing.Point(5, 29);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(100, 20);
            this.lblToDate.TabIndex = 20;
            this.lblToDate.Text = "To Date";
            this.lblToDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblToDate.ThemeName = "ControlDefault";
            this.lblToDate.ToolTipText = null;
            // 
            // QuickSearchPostingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.lblAppend);
            this.Controls.Add(this.tgAppend);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.ddDebitCredit);
            this.Controls.Add(this.lblDebitCredit);
            this.Controls.Add(this.ddInclude);
            this.Controls.Add(this.lblInclude);
            this.Controls.Add(this.lblFromDate);
            this.Name = "QuickSearchPostingUserControl";
            this.Size = new System.Drawing.Size(551, 333);
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAppend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblFromDate;
        private prironor.Shared.CustomControls.MtLabel lblInclude;
        private prironor.Shared.CustomControls.MtComboBox ddInclude;
        private prironor.Shared.CustomControls.MtComboBox ddDebitCredit;
        private prironor.Shared.CustomControls.MtLabel lblDebitCredit;
        private prironor.Shared.CustomControls.MtButton btnSearch;
        private prironor.Shared.CustomControls.MtLabel lblAppend;
        private prironor.Shared.CustomControls.MtButton btnReset;
        private prironor.Shared.CustomControls.MtToggle tgAppend;
        private prironor.Shared.CustomControls.MtGrid gvMain;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Shared.CustomControls.MtButton btnRemove;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtDateBox dtFromDate;
        private prironor.Shared.CustomControls.MtDateBox dtToDate;
        private prironor.Shared.CustomControls.MtLabel lblToDate;
    }
}
