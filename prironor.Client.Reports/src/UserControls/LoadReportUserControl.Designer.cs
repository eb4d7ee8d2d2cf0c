namespace prironor.Client.Reports.UserControls {
    partial class LoadReportUserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition5 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition4 = new Telerik.WinControls.UI.TableViewDefinition();
            this.stripView = new prironor.Shared.CustomControls.MtPageStripView();
            this.pgMemberReports = new Telerik.WinControls.UI.RadPageViewPage();
            this.gvMember = new prironor.Shared.CustomControls.MtGrid();
            this.pgGroupReports = new Telerik.WinControls.UI.RadPageViewPage();
            this.gvGroup = new prironor.Shared.CustomControls.MtGrid();
            this.pgActivityReports = new Telerik.WinControls.UI.RadPageViewPage();
            this.gvActivity = new prironor.Shared.CustomControls.MtGrid();
            this.pgGeneralReports = new Telerik.WinControls.UI.RadPageViewPage();
            this.gvGeneral = new prironor.Shared.CustomControls.MtGrid();
            this.pgFavorites = new Telerik.WinControls.UI.RadPageViewPage();
            this.gvFavorites = new prironor.Shared.CustomControls.MtGrid();
            ((System.ComponentModel.ISupportInitialize)(this.stripView)).BeginInit();
            this.stripView.SuspendLayout();
            this.pgMemberReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMember.MasterTemplate)).BeginInit();
            this.pgGroupReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroup.MasterTemplate)).BeginInit();
            this.pgActivityReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity.MasterTemplate)).BeginInit();
            this.pgGeneralReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeneral.MasterTemplate)).BeginInit();
            this.pgFavorites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFavorites.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // stripView
            // 
            this.stripView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stripView.Controls.Add(this.pgMemberReports);
            this.stripView.Controls.Add(this.pgGroupReports);
            this.stripView.Controls.Add(this.pgActivityReports);
            this.stripView.Controls.Add(this.pgGeneralReports);
            this.stripView.Controls.Add(this.pgFavorites);
            this.stripView.Location = new System.Drawing.Point(0, 0);
            this.stripView.Margin = new System.Windows.Forms.Padding(0);
            this.stripView.Name = "stripView";
            this.stripView.SelectedPage = this.pgMemberReports;
            this.stripView.Size = new System.Drawing.Size(555, 388);
            this.stripView.TabIndex = 2;
            this.stripView.ThemeName = "ControlDefault";
            // 
            // pgMemberReports
            // 
            this.pgMemberReports.Controls.Add(this.gvMember);
            this.pgMemberReports.ItemSize = new System.Drawing.SizeF(100F, 26F);
            this.pgMemberReports.Location = new System.Drawing.Point(5, 30);
            this.pgMemberReports.Name = "pgMemberReports";
            this.pgMemberReports.Size = new System.Drawing.Size(545, 353);
            this.pgMemberReports.Text = "Member Reports";
            // 
            // gvMember
            // 
            this.gvMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMember.Location = new System.Drawing.Point(0, 0);
            this.gvMember.MasterTemplate.AllowAddNewRow = false;
            this.gvMember.MasterTemplate.AllowCellContextMenu = false;
            this.gvMember.MasterTemplate.AllowColumnChooser = false;
            this.gvMember.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMember.MasterTemplate.AllowDeleteRow = false;
            this.gvMember.MasterTemplate.AllowDragToGroup = false;
            this.gvMember.MasterTemplate.AllowEditRow = false;
            this.gvMember.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMember.MasterTemplate.AutoGenerateColumns = false;
            this.gvMember.MasterTemplate.ShowFilteringRow = false;
            this.gvMember.MasterTemplate.ViewDefinition = tableViewDefinition5;
            this.gvMember.Name = "gvMember";
            this.gvMember.ShowGroupPanel = false;
            this.gvMember.Size = new System.Drawing.Size(545, 353);
            this.gvMember.TabIndex = 2;
            this.gvMember.ThemeName = "ControlDefault";

            // 
            // pgGroupReports
            // 
            this.pgGroupReports.Controls.Add(this.gvGroup);
            this.pgGroupReports.ItemSize = new System.Drawing.SizeF(90F, 26F);
            this.pgGroupReports.Location = new System.Drawing.Point(5, 30);
            this.pgGroupReports.Name = "pgGroupReports";
            this.pgGroupReports.Size = new System.Drawing.Size(571, 339);
            this.pgGroupReports.Text = "Group Reports";
            // 
            // gvGroup
            // 
            this.gvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvGroup.Location = new System.Drawing.Point(0, 0);
            this.gvGroup.MasterTemplate.AllowAddNewRow = false;
            this.gvGroup.MasterTemplate.AllowCellContextMenu = false;
            this.gvGroup.MasterTemplate.AllowColumnChooser = false;
            this.gvGroup.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvGroup.MasterTemplate.AllowDeleteRow = false;
            this.gvGroup.MasterTemplate.AllowDragToGroup = false;
            this.gvGroup.MasterTemplate.AllowEditRow = false;
            this.gvGroup.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvGroup.MasterTemplate.AutoGenerateColumns = false;
            this.gvGroup.MasterTemplate.ShowFilteringRow = false;
            this.gvGroup.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvGroup.Name = "gvGroup";
            this.gvGroup.ShowGroupPanel = false;
            this.gvGroup.Size = new System.Drawing.Size(571, 339);
            this.gvGroup.TabIndex = 3;
            this.gvGroup.ThemeName = "ControlDefault";
            // 
            // pgActivityReports
            // 
            this.pgActivityReports.Controls.Add(this.gvActivity);
            this.pgActivityReports.ItemSize = new System.Drawing.SizeF(95F, 26F);
            this.pgActivityReports.Location = new System.Drawing.Point(5, 30);
            this.pgActivityReports.Name = "pgActivityReports";
            this.pgActivityReports.Size = new System.Drawing.Size(545, 353);
            this.pgActivityReports.Text = "Activity Reports";
            // 
            // gvActivity
            // 
            this.gvActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvActivity.Location = new System.Drawing.Point(0, 0);
            this.gvActivity.MasterTemplate.AllowAddNewRow = false;
            this.gvActivity.MasterTemplate.AllowCellContextMenu = false;
            this.gvActivity.MasterTemplate.AllowColumnChooser = false;
            this.gvActivity.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvActivity.MasterTemplate.AllowDeleteRow = false;
            this.gvActivity.MasterTemplate.AllowDragToGroup = false;
            this.gvActivity.MasterTemplate.AllowEditRow = false;
            this.gvActivity.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvActivity.MasterTemplate.AutoGenerateColumns = false;
            this.gvActivity.MasterTemplate.ShowFilteringRow = false;
            this.gvActivity.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvActivity.Name = "gvActivity";
            this.gvActivity.ShowGroupPanel = false;
            this.gvActivity.Size = new System.Drawing.Size(545, 353);
            this.gvActivity.TabIndex = 3;
            this.gvActivity.ThemeName = "ControlDefault";
            // 
            // pgGeneralReports
            // 
            this.pgGeneralReports.Controls.Add(this.gvGeneral);
            this.pgGeneralReports.ItemSize = new System.Drawing.SizeF(82F, 26F);
            this.pgGeneralReports.Location = new System.Drawing.Point(5, 30);
            this.pgGeneralReports.Name = "pgGeneralReports";
            this.pgGeneralReports.Size = new System.Drawing.Size(545, 353);
            this.pgGeneralReports.Text = "Misc Reports";
            // 
            // gvGeneral
            // 
            this.gvGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvGeneral.Location = new System.Drawing.Point(0, 0);
            this.gvGeneral.MasterTemplate.AllowAddNewRow = false;
            this.gvGeneral.MasterTemplate.AllowCellContextMenu = false;
            this.gvGeneral.MasterTemplate.AllowColumnChooser = false;
            this.gvGeneral.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvGeneral.MasterTemplate.AllowDeleteRow = false;
            this.gvGeneral.MasterTemplate.AllowDragToGroup = false;
            this.gvGeneral.MasterTemplate.AllowEditRow = false;
            this.gvGeneral.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvGeneral.MasterTemplate.AutoGenerateColumns = false;
            this.gvGeneral.MasterTemplate.ShowFilteringRow = false;
            this.gvGeneral.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvGeneral.Name = "gvGeneral";
            this.gvGeneral.ShowGroupPanel = false;
            this.gvGeneral.Size = new System.Drawing.Size(545, 353);
            this.gvGeneral.TabIndex = 4;
            this.gvGeneral.ThemeName = "ControlDefault";
            // 
            // pgFavorites
            // 
            this.pgFavorites.Controls.Add(this.gvFavorites);
            this.pgFavorites.ItemSize = new System.Drawing.SizeF(81F, 26F);
            this.pgFavorites.Location = new System.Drawing.Point(5, 30);
            this.pgFavorites.Name = "pgFavorites";
            this.pgFavorites.Size = new System.Drawing.Size(571, 339);
            this.pgFavorites.Text = "My Favorites";
            // 
            // gvFavorites
            // 
            this.gvFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvFavorites.Location = new System.Drawing.Point(0, 0);
            this.gvFavorites.MasterTemplate.AllowAddNewRow = false;
            this.gvFavorites.MasterTemplate.AllowCellContextMenu = false;
            this.gvFavorites.MasterTemplate.AllowColumnChooser = false;
            this.gvFavorites.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvFavorites.MasterTemplate.AllowDeleteRow = false;
            this.gvFavorites.MasterTemplate.AllowDragToGroup = false;
            this.gvFavorites.MasterTemplate.AllowEditRow = false;
            this.gvFavorites.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvFavorites.MasterTemplate.AutoGenerateColumns = false;
            this.gvFavorites.MasterTemplate.ShowFilteringRow = false;
            this.gvFavorites.MasterTemplate.ViewDefinition = tableViewDefinition4;
            this.gvFavorites.Name = "gvFavorites";
            this.gvFavorites.ShowGroupPanel = false;
            this.gvFavorites.Size = new System.Drawing.Size(571, 339);
            this.gvFavorites.TabIndex = 3;
            this.gvFavorites.ThemeName = "ControlDefault";
            //
            // LoadReportUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stripView);
            this.Name = "LoadReportUserControl";
            this.Size = new System.Drawing.Size(555, 388);
            ((System.ComponentModel.ISupportInitialize)(this.stripView)).EndInit();
            this.stripView.ResumeLayout(false);
            this.pgMemberReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMember.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMember)).EndInit();
            this.pgGroupReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvGroup.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroup)).EndInit();
            this.pgActivityReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity)).EndInit();
            this.pgGeneralReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvGeneral.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGeneral)).EndInit();
            this.pgFavorites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvFavorites.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFavorites)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtPageStripView stripView;
        private Telerik.WinControls.UI.RadPageViewPage pgGroupReports;
        private prironor.Shared.CustomControls.MtGrid gvGroup;
        private Telerik.WinControls.UI.RadPageViewPage pgActivityReports;
        private prironor.Shared.CustomControls.MtGrid gvActivity;
        private Telerik.WinControls.UI.RadPageViewPage pgFavorites;
        private prironor.Shared.CustomControls.MtGrid gvFavorites;
        private prironor.Shared.CustomControls.MtGrid gvMember;
        private Telerik.WinControls.UI.RadPageViewPage pgMemberReports;
        private Telerik.WinControls.UI.RadPageViewPage pgGeneralReports;
        private prironor.Shared.CustomControls.MtGrid gvGeneral;
    }
}
