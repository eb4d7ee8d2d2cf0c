namespace prironor.Client.Reports.Views
{
    partial class ReportSearchView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucButtonBar = new prironor.Client.Common.UserControls.Search.WorkspaceSearchButtonBar();
            this.MainStripView = new prironor.Shared.CustomControls.MtPageStripView();
            this.pgSearch = new Telerik.WinControls.UI.RadPageViewPage();
            this.pnlSearchType = new Telerik.WinControls.UI.RadPanel();
            this.lblSearchType = new System.Windows.Forms.LinkLabel();
            this.ucAdvancedSearch = new prironor.Client.Common.UserControls.AdvCriteria.EditAdvCriteriaUserControl();
            this.pgSettings = new Telerik.WinControls.UI.RadPageViewPage();
            ((System.ComponentModel.ISupportInitialize)(this.MainStripView)).BeginInit();
            this.MainStripView.SuspendLayout();
            this.pgSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchType)).BeginInit();
            this.pnlSearchType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucButtonBar
            // 
            this.ucButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucButtonBar.Location = new System.Drawing.Point(0, 521);
            this.ucButtonBar.Name = "ucButtonBar";
            this.ucButtonBar.Size = new System.Drawing.Size(703, 34);
            this.ucButtonBar.TabIndex = 3;
            // 
            // MainStripView
            // 
            this.MainStripView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainStripView.Controls.Add(this.pgSearch);
            this.MainStripView.Controls.Add(this.pgSettings);
            this.MainStripView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.MainStripView.Location = new System.Drawing.Point(4, 9);
            this.MainStripView.Margin = new System.Windows.Forms.Padding(0);
            this.MainStripView.Name = "MainStripView";
            // 
            // MainStripView.RootElement
            // 
            this.MainStripView.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.MainStripView.SelectedPage = this.pgSettings;
            this.MainStripView.Size = new System.Drawing.Size(694, 509);
            this.MainStripView.TabIndex = 2;
            this.MainStripView.ThemeName = "ControlDefault";
            // 
            // pgSearch
            // 
            this.pgSearch.Controls.Add(this.pnlSearchType);
            this.pgSearch.Controls.Add(this.ucAdvancedSearch);
            this.pgSearch.ItemSize = new System.Drawing.SizeF(86F, 26F);
            this.pgSearch.Location = new System.Drawing.Point(5, 32);
            this.pgSearch.Name = "pgSearch";
            this.pgSearch.Size = new System.Drawing.Size(675, 472);
            this.pgSearch.Text = "Search Criteria";
            // 
            // pnlSearchType
            // 
            this.pnlSearchType.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearchType.Controls.Add(this.lblSearchType);
            this.pnlSearchType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchType.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchType.Name = "pnlSearchType";
            this.pnlSearchType.Size = new System.Drawing.Size(675, 26);
            this.pnlSearchType.TabIndex = 8;
            // 
            // lblSearchType
            // 
            this.lblSearchType.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblSearchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchType.Location = new System.Drawing.Point(514, 4);
            this.lblSearchType.Name = "lblSearchType";
            this.lblSearchType.Size = new System.Drawing.Size(158, 18);
            this.lblSearchType.TabIndex = 1;
            this.lblSearchType.TabStop = true;
            this.lblSearchType.Text = "Advanced Search";
            this.lblSearchType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucAdvancedSearch
            // 
            this.ucAdvancedSearch.Location = new System.Drawing.Point(9, 32);
            this.ucAdvancedSearch.Name = "ucAdvancedSearch";
            this.ucAdvancedSearch.Size = new System.Drawing.Size(661, 436);
            this.ucAdvancedSearch.TabIndex = 0;
            // 
            // pgSettings
            // 
            this.pgSettings.ItemSize = new System.Drawing.SizeF(97F, 26F);
            this.pgSettings.Location = new System.Drawing.Point(5, 30);
            this.pgSettings.Name = "pgSettings";
            this.pgSettings.Size = new System.Drawing.Size(684, 474);
            this.pgSettings.Text = "Report Settings";
            // 
            // ReportSearchView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(703, 555);
            this.Controls.Add(this.ucButtonBar);
            this.Controls.Add(this.MainStripView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(711, 585);
            this.Name = "ReportSearchView";
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.MainStripView)).EndInit();
            this.MainStripView.ResumeLayout(false);
            this.pgSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchType)).EndInit();
            this.pnlSearchType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Client.Common.UserControls.Search.WorkspaceSearchButtonBar ucButtonBar;
        private prironor.Shared.CustomControls.MtPageStripView MainStripView;
        private Telerik.WinControls.UI.RadPageViewPage pgSearch;
        private Telerik.WinControls.UI.RadPageViewPage pgSettings;
        private global::prironor.Client.Common.UserControls.AdvCriteria.EditAdvCriteriaUserControl ucAdvancedSearch;
        private Telerik.WinControls.UI.RadPanel pnlSearchType;
        private System.Windows.Forms.LinkLabel lblSearchType;
    }
}
