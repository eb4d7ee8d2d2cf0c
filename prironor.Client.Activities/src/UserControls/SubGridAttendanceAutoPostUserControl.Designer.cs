namespace prironor.Client.Activities.UserControls
{
    partial class SubGridAttendanceAutoPostUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubGridAttendanceAutoPostUserControl));
            this.gvAutoPosts = new prironor.Shared.CustomControls.MtGrid();
            this.btnEditAutoPost = new prironor.Shared.UserControls.ListEditButton();
            this.btnAddAutoPost = new prironor.Shared.UserControls.ListAddButton();
            this.btnDeleteAutoPost = new prironor.Shared.UserControls.ListDeleteButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoPosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoPosts.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditAutoPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddAutoPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAutoPost)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAutoPosts
            // 
            this.gvAutoPosts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvAutoPosts.Location = new System.Drawing.Point(3, 3);
            // 
            // 
            // 
            this.gvAutoPosts.MasterTemplate.AllowAddNewRow = false;
            this.gvAutoPosts.MasterTemplate.AllowCellContextMenu = false;
            this.gvAutoPosts.MasterTemplate.AllowColumnChooser = false;
            this.gvAutoPosts.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvAutoPosts.MasterTemplate.AllowDeleteRow = false;
            this.gvAutoPosts.MasterTemplate.AllowDragToGroup = false;
            this.gvAutoPosts.MasterTemplate.AllowEditRow = false;
            this.gvAutoPosts.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvAutoPosts.MasterTemplate.AutoGenerateColumns = false;
            this.gvAutoPosts.MasterTemplate.ShowFilteringRow = false;
            this.gvAutoPosts.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvAutoPosts.Name = "gvAutoPosts";
            this.gvAutoPosts.ShowGroupPanel = false;
            this.gvAutoPosts.Size = new System.Drawing.Size(277, 148);
            this.gvAutoPosts.TabIndex = 241;
            this.gvAutoPosts.ThemeName = "ControlDefault";
            // 
            // btnEditAutoPost
            // 
            this.btnEditAutoPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditAutoPost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditAutoPost.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnEditAutoPost.Image = ((System.Drawing.Image)(resources.GetObject("btnEditAutoPost.Image")));
            this.btnEditAutoPost.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditAutoPost.Location = new System.Drawing.Point(34, 156);
            this.btnEditAutoPost.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnEditAutoPost.Name = "btnEditAutoPost";
            // 
            // 
            // 
            this.btnEditAutoPost.RootElement.EnableBorderHighlight = false;
            this.btnEditAutoPost.RootElement.EnableFocusBorder = false;
            this.btnEditAutoPost.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnEditAutoPost.Size = new System.Drawing.Size(29, 29);
            this.btnEditAutoPost.TabIndex = 244;
            this.btnEditAutoPost.Text = "listEditButton1";
            this.btnEditAutoPost.ThemeName = "ControlDefault";
            this.btnEditAutoPost.ToolTipText = "";
            // 
            // btnAddAutoPost
            // 
            this.btnAddAutoPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddAutoPost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAutoPost.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAddAutoPost.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAutoPost.Image")));
            this.btnAddAutoPost.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddAutoPost.Location = new System.Drawing.Point(3, 156);
            this.btnAddAutoPost.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAddAutoPost.Name = "btnAddAutoPost";
            // 
            // 
            // 
            this.btnAddAutoPost.RootElement.EnableBorderHighlight = false;
            this.btnAddAutoPost.RootElement.EnableFocusBorder = false;
            this.btnAddAutoPost.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAddAutoPost.Size = new System.Drawing.Size(29, 29);
            this.btnAddAutoPost.TabIndex = 242;
            this.btnAddAutoPost.Text = "listAddButton1";
            this.btnAddAutoPost.ThemeName = "ControlDefault";
            this.btnAddAutoPost.ToolTipText = "";
            // 
            // btnDeleteAutoPost
            // 
            this.btnDeleteAutoPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteAutoPost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAutoPost.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDeleteAutoPost.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAutoPost.Image")));
            this.btnDeleteAutoPost.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteAutoPost.Location = new System.Drawing.Point(65, 156);
            this.btnDeleteAutoPost.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDeleteAutoPost.Name = "btnDeleteAutoPost";
            // 
            // 
            // 
            this.btnDeleteAutoPost.RootElement.EnableBorderHighlight = false;
            this.btnDeleteAutoPost.RootElement.EnableFocusBorder = false;
            this.btnDeleteAutoPost.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDeleteAutoPost.Size = new System.Drawing.Size(29, 29);
            this.btnDeleteAutoPost.TabIndex = 243;
            this.btnDeleteAutoPost.Text = "listDeleteButton1";
            this.btnDeleteAutoPost.ThemeName = "ControlDefault";
            this.btnDeleteAutoPost.ToolTipText = "";
            // 
            // SubGridAttendanceAutoPostUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvAutoPosts);
            this.Controls.Add(this.btnEditAutoPost);
            this.Controls.Add(this.btnAddAutoPost);
            this.Controls.Add(this.btnDeleteAutoPost);
            this.Name = "SubActivityAttendanceLimtListUserControl";
            this.Size = new System.Drawing.Size(283, 191);
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoPosts.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAutoPosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditAutoPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddAutoPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAutoPost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtGrid gvAutoPosts;
        private Shared.UserControls.ListEditButton btnEditAutoPost;
        private Shared.UserControls.ListAddButton btnAddAutoPost;
        private Shared.UserControls.ListDeleteButton btnDeleteAutoPost;
    }
}
