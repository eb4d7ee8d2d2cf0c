namespace prironor.Client.Common.UserControls.Frame
{
    partial class DepositsChildUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepositsChildUserControl));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new prironor.Shared.CustomControls.MtImageButton();
            this.dtDepositDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblDepositNumber = new prironor.Shared.CustomControls.MtLabel();
            this.lblDepositDate = new prironor.Shared.CustomControls.MtLabelTitle();
            this.scDepositNumber = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblTotal = new prironor.Shared.CustomControls.MtLabel();
            this.emTotal = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.btnDelete = new prironor.Shared.UserControls.ListDeleteButton();
            this.lblGridLabel = new prironor.Shared.CustomControls.MtLabelTitle();
            this.gvPostings = new prironor.Shared.CustomControls.MtGrid();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDepositDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDepositNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPostings.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Location = new System.Drawing.Point(3, 238);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnSearch.Name = "btnSearch";
            // 
            // btnSearch.RootElement
            // 
            this.btnSearch.RootElement.EnableBorderHighlight = false;
            this.btnSearch.RootElement.EnableFocusBorder = false;
            this.btnSearch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSearch.Size = new System.Drawing.Size(29, 29);
            this.btnSearch.TabIndex = 71;
            this.btnSearch.ThemeName = "ControlDefault";
            this.btnSearch.ToolTipText = "";
            // 
            // dtDepositDate
            // 
            this.dtDepositDate.AutoSize = false;
            this.dtDepositDate.Disabled = false;
            this.dtDepositDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtDepositDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDepositDate.Location = new System.Drawing.Point(106, 2);
            this.dtDepositDate.Name = "dtDepositDate";
            this.dtDepositDate.Size = new System.Drawing.Size(95, 20);
            this.dtDepositDate.TabIndex = 68;
            this.dtDepositDate.TabStop = false;
            this.dtDepositDate.Text = "07/01/2021";
            this.dtDepositDate.ThemeName = "ControlDefault";
            this.dtDepositDate.ToolTipText = null;
            this.dtDepositDate.Value = new System.DateTime(2021, 7, 1, 0, 0, 0, 0);
            // 
            // lblDepositNumber
            // 
            this.lblDepositNumber.AutoSize = false;
            this.lblDepositNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDepositNumber.ForeColor = System.Drawing.Color.Black;
            this.lblDepositNumber.Location = new System.Drawing.Point(207, 2);
            this.lblDepositNumber.Name = "lblDepositNumber";
            this.lblDepositNumber.Size = new System.Drawing.Size(75, 20);
            this.lblDepositNumber.TabIndex = 74;
            this.lblDepositNumber.Text = "Number";
            this.lblDepositNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDepositNumber.ThemeName = "ControlDefault";
            this.lblDepositNumber.ToolTipText = null;
            // 
            // lblDepositDate
            // 
            this.lblDepositDate.AutoSize = false;
            this.lblDepositDate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepositDate.Location = new System.Drawing.Point(3, 3);
            this.lblDepositDate.Name = "lblDepositDate";
            this.lblDepositDate.Size = new System.Drawing.Size(97, 18);
            this.lblDepositDate.TabIndex = 77;
            this.lblDepositDate.Text = "Deposit Date";
            this.lblDepositDate.ThemeName = "ControlDefault";
            this.lblDepositDate.ToolTipText = null;
            // 
            // scDepositNumber
            // 
            this.scDepositNumber.AutoSize = false;
            this.scDepositNumber.Disabled = false;
            this.scDepositNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scDepositNumber.Location = new System.Drawing.Point(288, 2);
            this.scDepositNumber.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.scDepositNumber.Name = "scDepositNumber";
            this.scDepositNumber.ShowUpDownButtons = false;
            this.scDepositNumber.Size = new System.Drawing.Size(79, 20);
            this.scDepositNumber.TabIndex = 69;
            this.scDepositNumber.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scDepositNumber.ToolTipText = null;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = false;
            this.lblTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(367, 238);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(137, 20);
            this.lblTotal.TabIndex = 76;
            this.lblTotal.Text = "Total";
            this.lblTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.ThemeName = "ControlDefault";
            this.lblTotal.ToolTipText = null;
            // 
            // emTotal
            // 
            this.emTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emTotal.AutoSize = false;
            this.emTotal.BackColor = System.Drawing.SystemColors.Info;
            this.emTotal.Disabled = false;
            this.emTotal.EnableNullValueInput = true;
            this.emTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emTotal.Location = new System.Drawing.Point(510, 238);
            this.emTotal.Mask = "C";
            this.emTotal.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTotal.Name = "emTotal";
            this.emTotal.ReadOnly = true;
            this.emTotal.Size = new System.Drawing.Size(101, 20);
            this.emTotal.TabIndex = 73;
            this.emTotal.TabStop = false;
            this.emTotal.Text = "$0.00";
            this.emTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emTotal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTotal.ToolTipText = null;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Location = new System.Drawing.Point(34, 238);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            // 
            // btnDelete.RootElement
            // 
            this.btnDelete.RootElement.EnableBorderHighlight = false;
            this.btnDelete.RootElement.EnableFocusBorder = false;
            this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDelete.Size = new System.Drawing.Size(29, 29);
            this.btnDelete.TabIndex = 72;
            this.btnDelete.ThemeName = "ControlDefault";
            this.btnDelete.ToolTipText = "";
            // 
            // lblGridLabel
            // 
            this.lblGridLabel.AutoSize = false;
            this.lblGridLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridLabel.Location = new System.Drawing.Point(3, 28);
            this.lblGridLabel.Name = "lblGridLabel";
            this.lblGridLabel.Size = new System.Drawing.Size(332, 18);
            this.lblGridLabel.TabIndex = 75;
            this.lblGridLabel.Text = "Postings Currently in the Deposit";
            this.lblGridLabel.ThemeName = "ControlDefault";
            this.lblGridLabel.ToolTipText = null;
            // 
            // gvPostings
            // 
            this.gvPostings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvPostings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvPostings.Location = new System.Drawing.Point(3, 52);
            // 
            // gvPostings.MasterTemplate
            // 
            this.gvPostings.MasterTemplate.AllowAddNewRow = false;
            this.gvPostings.MasterTemplate.AllowCellContextMenu = false;
            this.gvPostings.MasterTemplate.AllowColumnChooser = false;
            this.gvPostings.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvPostings.MasterTemplate.AllowDeleteRow = false;
            this.gvPostings.MasterTemplate.AllowDragToGroup = false;
            this.gvPostings.MasterTemplate.AllowEditRow = false;
            this.gvPostings.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvPostings.MasterTemplate.AutoGenerateColumns = false;
            this.gvPostings.MasterTemplate.ShowFilteringRow = false;
            this.gvPostings.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvPostings.Name = "gvPostings";
            this.gvPostings.ShowGroupPanel = false;
            this.gvPostings.Size = new System.Drawing.Size(608, 180);
            this.gvPostings.TabIndex = 70;
            this.gvPostings.ThemeName = "ControlDefault";
            // 
            // DepositsChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvPostings);
            this.Controls.Add(this.lblDepositDate);
            this.Controls.Add(this.dtDepositDate);
            this.Controls.Add(this.lblDepositNumber);
            this.Controls.Add(this.scDepositNumber);
            this.Controls.Add(this.lblGridLabel);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.emTotal);
            this.Name = "DepositsChildUserControl";
            this.Size = new System.Drawing.Size(614, 278);
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDepositDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDepositNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPostings.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPostings)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Controls

        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtImageButton btnSearch;
        private Shared.CustomControls.MtDateBox dtDepositDate;
        private Shared.CustomControls.MtLabel lblDepositNumber;
        private Shared.CustomControls.MtLabelTitle lblDepositDate;
        private Shared.CustomControls.MtSpinControl scDepositNumber;
        private Shared.CustomControls.MtLabel lblTotal;
        private Shared.CustomControls.MtMaskedEditBox emTotal;
        private Shared.UserControls.ListDeleteButton btnDelete;
        private Shared.CustomControls.MtLabelTitle lblGridLabel;
        private Shared.CustomControls.MtGrid gvPostings;

        #endregion
    }
}
