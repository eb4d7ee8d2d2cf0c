namespace prironor.Client.Activities.UserControls
{
    partial class SubGridAttendanceReportUserControl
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGridAttendanceReportUserControl));
            this.gvReports = new prironor.Shared.CustomControls.MtGrid();
            this.btnEditReport = new prironor.Shared.UserControls.ListEditButton();
            this.btnAddReport = new prironor.Shared.UserControls.ListAddButton();
            this.btnDeleteReport = new prironor.Shared.UserControls.ListDeleteButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReports.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteReport)).BeginInit();
            this.SuspendLayout();
            // 
            // gvReports
            // 
            this.gvReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvReports.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.gvReports.MasterTemplate.AllowAddNewRow = false;
            this.gvReports.MasterTemplate.AllowCellContextMenu = false;
            this.gvReports.MasterTemplate.AllowColumnChooser = false;
            this.gvReports.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvReports.MasterTemplate.AllowDeleteRow = false;
            this.gvReports.MasterTemplate.AllowDragToGroup = false;
            this.gvReports.MasterTemplate.AllowEditRow = false;
            this.gvReports.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvReports.MasterTemplate.AutoGenerateColumns = false;
            this.gvReports.MasterTemplate.ShowFilteringRow = false;
            this.gvReports.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvReports.Name = "gvReports";
            this.gvReports.ShowGroupPanel = false;
            this.gvReports.Size = new System.Drawing.Size(277, 148);
            this.gvReports.TabIndex = 241;
            this.gvReports.ThemeName = "ControlDefault";
            // 
            // btnEditReport
            // 
            this.btnEditReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditReport.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditReport.Image = ((System.Drawing.Image)(resources.GetObject("btnEditReport.Image")));
            this.btnEditReport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditReport.Location = new System.Drawing.Point(34, 156);
            this.btnEditReport.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditReport.Name = "btnEditReport";
            // 
            // 
            // 
            this.btnEditReport.RootElement.EnableBorderHighlight = false;
            this.btnEditReport.RootElement.EnableFocusBorder = false;
            this.btnEditReport.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditReport.Size = new System.Drawing.Size(29, 29);
            this.btnEditReport.TabIndex = 244;
            this.btnEditReport.Text = "listEditButton1";
            this.btnEditReport.ThemeName = "ControlDefault";
            this.btnEditReport.ToolTipText = "";
            // 
            // btnAddReport
            // 
            this.btnAddReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddReport.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAddReport.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReport.Image")));
            this.btnAddReport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddReport.Location = new System.Drawing.Point(3, 156);
            this.btnAddReport.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAddReport.Name = "btnAddReport";
            // 
            // 
            // 
            this.btnAddReport.RootElement.EnableBorderHighlight = false;
            this.btnAddReport.RootElement.EnableFocusBorder = false;
            this.btnAddReport.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAddReport.Size = new System.Drawing.Size(29, 29);
            this.btnAddReport.TabIndex = 242;
            this.btnAddReport.Text = "listAddButton1";
            this.btnAddReport.ThemeName = "ControlDefault";
            this.btnAddReport.ToolTipText = "";
            // 
            // btnDeleteReport
            // 
            this.btnDeleteReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteReport.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteReport.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteReport.Image")));
            this.btnDeleteReport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteReport.Location = new System.Drawing.Point(65, 156);
            this.btnDeleteReport.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteReport.Name = "btnDeleteReport";
            // 
            // 
            // 
            this.btnDeleteReport.RootElement.EnableBorderHighlight = false;
            this.btnDeleteReport.RootElement.EnableFocusBorder = false;
            this.btnDeleteReport.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeleteReport.Size = new System.Drawing.Size(29, 29);
            this.btnDeleteReport.TabIndex = 243;
            this.btnDeleteReport.Text = "listDeleteButton1";
            this.btnDeleteReport.ThemeName = "ControlDefault";
            this.btnDeleteReport.ToolTipText = "";
            // 
            // SubGridAttendanceReportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvReports);
            this.Controls.Add(this.btnEditReport);
            this.Controls.Add(this.btnAddReport);
            this.Controls.Add(this.btnDeleteReport);
            this.Name = "SubActivityAttendanceLimtListUserControl";
            this.Size = new System.Drawing.Size(283, 191);
            ((System.ComponentModel.ISupportInitialize)(this.gvReports.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtGrid gvReports;
        private Shared.UserControls.ListEditButton btnEditReport;
        private Shared.UserControls.ListAddButton btnAddReport;
        private Shared.UserControls.ListDeleteButton btnDeleteReport;
    }
}
