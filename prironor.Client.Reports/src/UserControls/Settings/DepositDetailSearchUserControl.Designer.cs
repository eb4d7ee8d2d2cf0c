namespace prironor.Client.Reports.UserControls.Settings
{
    partial class DepositDetailSearchUserControl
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.gvDepositList = new prironor.Shared.CustomControls.MtGrid();
            this.lblDepositList = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(3, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(300, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // gvDepositList
            // 
            this.gvDepositList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvDepositList.Location = new System.Drawing.Point(3, 76);
            // 
            // gvDepositList.MasterTemplate
            // 
            this.gvDepositList.MasterTemplate.AllowAddNewRow = false;
            this.gvDepositList.MasterTemplate.AllowCellContextMenu = false;
            this.gvDepositList.MasterTemplate.AllowColumnChooser = false;
            this.gvDepositList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvDepositList.MasterTemplate.AllowDeleteRow = false;
            this.gvDepositList.MasterTemplate.AllowDragToGroup = false;
            this.gvDepositList.MasterTemplate.AllowEditRow = false;
            this.gvDepositList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvDepositList.MasterTemplate.AutoGenerateColumns = false;
            this.gvDepositList.MasterTemplate.ShowFilteringRow = false;
            this.gvDepositList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvDepositList.Name = "gvDepositList";
            this.gvDepositList.ShowGroupPanel = false;
            this.gvDepositList.Size = new System.Drawing.Size(494, 265);
            this.gvDepositList.TabIndex = 1;
            this.gvDepositList.ThemeName = "ControlDefault";
            // 
            // lblDepositList
            // 
            this.lblDepositList.AutoSize = false;
            this.lblDepositList.Location = new System.Drawing.Point(3, 52);
            this.lblDepositList.Name = "lblDepositList";
            this.lblDepositList.Size = new System.Drawing.Size(222, 18);
            this.lblDepositList.TabIndex = 26;
            this.lblDepositList.Text = "Choose one or more Deposits:";
            this.lblDepositList.ThemeName = "ControlDefault";
            this.lblDepositList.ToolTipText = null;
            // 
            // DepositDetailSearchUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDepositList);
            this.Controls.Add(this.gvDepositList);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Name = "DepositDetailSearchUserControl";
            this.Size = new System.Drawing.Size(500, 344);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtGrid gvDepositList;
        private prironor.Shared.CustomControls.MtLabelTitle lblDepositList;
    }
}
