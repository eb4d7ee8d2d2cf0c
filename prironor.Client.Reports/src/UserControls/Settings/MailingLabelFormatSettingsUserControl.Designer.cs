using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.CustomControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.UserControls.Settings
{
    partial class MailingLabelFormatSettingsUserControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.lblFormat = new MtLabelTitle();
            this.gvFormat = new MtGrid();
            this.tgShowReturnAddress = new MtToggle();
            this.lblStartPosition = new MtLabel();
            this.scStartPosition = new MtSpinControl();
            this.tgPostalCodeSort = new MtToggle();
            this.lblPostalCodeSort = new MtLabel();
            this.lblReturnAddress = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormat.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowReturnAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scStartPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgPostalCodeSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostalCodeSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReturnAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = false;
            this.lblFormat.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat.Location = new Point(3, 3);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(185, 18);
            this.lblFormat.TabIndex = 24;
            this.lblFormat.Text = "Format";
            this.lblFormat.ThemeName = "ControlDefault";
            this.lblFormat.ToolTipText = null;
            // 
            // gvFormat
            // 
            this.gvFormat.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gvFormat.Font = new Font("Segoe UI", 8.25F);
            this.gvFormat.Location = new Point(4, 22);
            // 
            // 
            // 
            this.gvFormat.MasterTemplate.AllowAddNewRow = false;
            this.gvFormat.MasterTemplate.AllowCellContextMenu = false;
            this.gvFormat.MasterTemplate.AllowColumnChooser = false;
            this.gvFormat.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvFormat.MasterTemplate.AllowDeleteRow = false;
            this.gvFormat.MasterTemplate.AllowDragToGroup = false;
            this.gvFormat.MasterTemplate.AllowEditRow = false;
            this.gvFormat.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvFormat.MasterTemplate.AutoGenerateColumns = false;
            this.gvFormat.MasterTemplate.ShowFilteringRow = false;
            this.gvFormat.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvFormat.Name = "gvFormat";
            this.gvFormat.ShowGroupPanel = false;
            this.gvFormat.Size = new Size(511, 397);
            this.gvFormat.TabIndex = 0;
            this.gvFormat.ThemeName = "ControlDefault";
            // 
            // tgShowReturnAddress
            // 
            this.tgShowReturnAddress.AllowAnimation = false;
            this.tgShowReturnAddress.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tgShowReturnAddress.Disabled = false;
            this.tgShowReturnAddress.Font = new Font("Segoe UI", 8.25F);
            this.tgShowReturnAddress.Location = new Point(635, 73);
            this.tgShowReturnAddress.Name = "tgShowReturnAddress";
            this.tgShowReturnAddress.OffText = "NO";
            this.tgShowReturnAddress.OnText = "YES";
            this.tgShowReturnAddress.Size = new Size(50, 20);
            this.tgShowReturnAddress.SwitchElasticity = 0.2D;
            this.tgShowReturnAddress.TabIndex = 1;
            this.tgShowReturnAddress.ToggleStateMode = ToggleStateMode.Click;
            this.tgShowReturnAddress.ToolTipText = null;
            // 
            // lblStartPosition
            // 
            this.lblStartPosition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblStartPosition.AutoSize = false;
            this.lblStartPosition.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStartPosition.Location = new Point(521, 48);
            this.lblStartPosition.Name = "lblStartPosition";
            this.lblStartPosition.Size = new Size(108, 18);
            this.lblStartPosition.TabIndex = 29;
            this.lblStartPosition.Text = "Start Position";
            this.lblStartPosition.TextAlignment = ContentAlignment.MiddleRight;
            this.lblStartPosition.ThemeName = "ControlDefault";
            this.lblStartPosition.ToolTipText = null;
            // 
            // scStartPosition
            // 
            this.scStartPosition.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.scStartPosition.AutoSize = false;
            this.scStartPosition.Disabled = false;
            this.scStartPosition.Font = new Font("Segoe UI", 8.25F);
            this.scStartPosition.Location = new Point(635, 47);
            this.scStartPosition.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.scStartPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartPosition.Name = "scStartPosition";
            this.scStartPosition.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartPosition.Size = new Size(50, 20);
            this.scStartPosition.TabIndex = 3;
            this.scStartPosition.TextAlignment = HorizontalAlignment.Right;
            this.scStartPosition.ToolTipText = null;
            this.scStartPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tgPostalCodeSort
            // 
            this.tgPostalCodeSort.AllowAnimation = false;
            this.tgPostalCodeSort.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tgPostalCodeSort.Disabled = false;
            this.tgPostalCodeSort.Font = new Font("Segoe UI", 8.25F);
            this.tgPostalCodeSort.Location = new Point(635, 22);
            this.tgPostalCodeSort.Name = "tgPostalCodeSort";
            this.tgPostalCodeSort.OffText = "NO";
            this.tgPostalCodeSort.OnText = "YES";
            this.tgPostalCodeSort.Size = new Size(50, 20);
            this.tgPostalCodeSort.SwitchElasticity = 0.2D;
            this.tgPostalCodeSort.TabIndex = 2;
            this.tgPostalCodeSort.ToggleStateMode = ToggleStateMode.Click;
            this.tgPostalCodeSort.ToolTipText = null;
            this.tgPostalCodeSort.Value = false;
            // 
            // lblPostalCodeSort
            // 
            this.lblPostalCodeSort.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPostalCodeSort.AutoSize = false;
            this.lblPostalCodeSort.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPostalCodeSort.Location = new Point(521, 22);
            this.lblPostalCodeSort.Name = "lblPostalCodeSort";
            this.lblPostalCodeSort.Size = new Size(108, 18);
            this.lblPostalCodeSort.TabIndex = 32;
            this.lblPostalCodeSort.Text = "Postal Code Sort";
            this.lblPostalCodeSort.TextAlignment = ContentAlignment.MiddleRight;
            this.lblPostalCodeSort.ThemeName = "ControlDefault";
            this.lblPostalCodeSort.ToolTipText = null;
            // 
            // lblReturnAddress
            // 
            this.lblReturnAddress.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblReturnAddress.AutoSize = false;
            this.lblReturnAddress.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReturnAddress.Location = new Point(521, 75);
            this.lblReturnAddress.Name = "lblReturnAddress";
            this.lblReturnAddress.Size = new Size(108, 18);
            this.lblReturnAddress.TabIndex = 33;
            this.lblReturnAddress.Text = "Return Address";
            this.lblReturnAddress.TextAlignment = ContentAlignment.MiddleRight;
            this.lblReturnAddress.ThemeName = "ControlDefault";
            this.lblReturnAddress.ToolTipText = null;
            // 
            // MailingLabelFormatSettingsUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblReturnAddress);
            this.Controls.Add(this.lblPostalCodeSort);
            this.Controls.Add(this.tgPostalCodeSort);
            this.Controls.Add(this.scStartPosition);
            this.Controls.Add(this.lblStartPosition);
            this.Controls.Add(this.tgShowReturnAddress);
            this.Controls.Add(this.gvFormat);
            this.Controls.Add(this.lblFormat);
            this.Name = "MailingLabelFormatSettingsUserControl";
            this.Size = new Size(698, 422);
            ((System.ComponentModel.ISupportInitialize)(this.lblFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormat.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowReturnAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scStartPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgPostalCodeSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostalCodeSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReturnAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtLabelTitle lblFormat;
        private MtGrid gvFormat;
        private MtToggle tgShowReturnAddress;
        private MtLabel lblStartPosition;
        private MtSpinControl scStartPosition;
        private MtToggle tgPostalCodeSort;
        private MtLabel lblPostalCodeSort;
        private MtLabel lblReturnAddress;
    }
}
