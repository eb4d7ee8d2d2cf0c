namespace prironor.Client.Activities.UserControls
{
    partial class SubGridAttendanceLimitUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGridAttendanceLimitUserControl));
            this.gvAttendanceLimits = new prironor.Shared.CustomControls.MtGrid();
            this.btnEditLimit = new prironor.Shared.UserControls.ListEditButton();
            this.btnAddLimit = new prironor.Shared.UserControls.ListAddButton();
            this.btnDeleteLimit = new prironor.Shared.UserControls.ListDeleteButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceLimits.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAttendanceLimits
            // 
            this.gvAttendanceLimits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvAttendanceLimits.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.gvAttendanceLimits.MasterTemplate.AllowAddNewRow = false;
            this.gvAttendanceLimits.MasterTemplate.AllowCellContextMenu = false;
            this.gvAttendanceLimits.MasterTemplate.AllowColumnChooser = false;
            this.gvAttendanceLimits.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvAttendanceLimits.MasterTemplate.AllowDeleteRow = false;
            this.gvAttendanceLimits.MasterTemplate.AllowDragToGroup = false;
            this.gvAttendanceLimits.MasterTemplate.AllowEditRow = false;
            this.gvAttendanceLimits.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvAttendanceLimits.MasterTemplate.AutoGenerateColumns = false;
            this.gvAttendanceLimits.MasterTemplate.ShowFilteringRow = false;
            this.gvAttendanceLimits.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvAttendanceLimits.Name = "gvAttendanceLimits";
            this.gvAttendanceLimits.ShowGroupPanel = false;
            this.gvAttendanceLimits.Size = new System.Drawing.Size(277, 148);
            this.gvAttendanceLimits.TabIndex = 241;
            this.gvAttendanceLimits.ThemeName = "ControlDefault";
            // 
            // btnEditLimit
            // 
            this.btnEditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditLimit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditLimit.Image = ((System.Drawing.Image)(resources.GetObject("btnEditLimit.Image")));
            this.btnEditLimit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditLimit.Location = new System.Drawing.Point(34, 156);
            this.btnEditLimit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditLimit.Name = "btnEditLimit";
            // 
            // 
            // 
            this.btnEditLimit.RootElement.EnableBorderHighlight = false;
            this.btnEditLimit.RootElement.EnableFocusBorder = false;
            this.btnEditLimit.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditLimit.Size = new System.Drawing.Size(29, 29);
            this.btnEditLimit.TabIndex = 244;
            this.btnEditLimit.Text = "listEditButton1";
            this.btnEditLimit.ThemeName = "ControlDefault";
            this.btnEditLimit.ToolTipText = "";
            // 
            // btnAddLimit
            // 
            this.btnAddLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddLimit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAddLimit.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLimit.Image")));
            this.btnAddLimit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddLimit.Location = new System.Drawing.Point(3, 156);
            this.btnAddLimit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAddLimit.Name = "btnAddLimit";
            // 
            // 
            // 
            this.btnAddLimit.RootElement.EnableBorderHighlight = false;
            this.btnAddLimit.RootElement.EnableFocusBorder = false;
            this.btnAddLimit.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAddLimit.Size = new System.Drawing.Size(29, 29);
            this.btnAddLimit.TabIndex = 242;
            this.btnAddLimit.Text = "listAddButton1";
            this.btnAddLimit.ThemeName = "ControlDefault";
            this.btnAddLimit.ToolTipText = "";
            // 
            // btnDeleteLimit
            // 
            this.btnDeleteLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteLimit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteLimit.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteLimit.Image")));
            this.btnDeleteLimit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteLimit.Location = new System.Drawing.Point(65, 156);
            this.btnDeleteLimit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteLimit.Name = "btnDeleteLimit";
            // 
            // 
            // 
            this.btnDeleteLimit.RootElement.EnableBorderHighlight = false;
            this.btnDeleteLimit.RootElement.EnableFocusBorder = false;
            this.btnDeleteLimit.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeleteLimit.Size = new System.Drawing.Size(29, 29);
            this.btnDeleteLimit.TabIndex = 243;
            this.btnDeleteLimit.Text = "listDeleteButton1";
            this.btnDeleteLimit.ThemeName = "ControlDefault";
            this.btnDeleteLimit.ToolTipText = "";
            // 
            // SubGridAttendanceLimitUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvAttendanceLimits);
            this.Controls.Add(this.btnEditLimit);
            this.Controls.Add(this.btnAddLimit);
            this.Controls.Add(this.btnDeleteLimit);
            this.Name = "SubActivityAttendanceLimtListUserControl";
            this.Size = new System.Drawing.Size(283, 191);
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceLimits.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteLimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtGrid gvAttendanceLimits;
        private Shared.UserControls.ListEditButton btnEditLimit;
        private Shared.UserControls.ListAddButton btnAddLimit;
        private Shared.UserControls.ListDeleteButton btnDeleteLimit;
    }
}
