namespace prironor.Client.Common.UserControls.Workspace
{
    partial class WorkspaceListUserControl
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusPanel = new System.Windows.Forms.Panel();
            this.lblViewName = new prironor.Shared.CustomControls.MtLabel();
            this.lblGridTotals = new prironor.Shared.CustomControls.MtLabelTitle();
            this.spcMainContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.spListPanel = new Telerik.WinControls.UI.SplitPanel();
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.spPreviewPanel = new Telerik.WinControls.UI.SplitPanel();
            this.spcPreviewContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.spPreviews = new Telerik.WinControls.UI.SplitPanel();
            this.ucPreviews = new prironor.Client.Common.UserControls.Previews.ListPreviewUserControl();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcMainContainer)).BeginInit();
            this.spcMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spListPanel)).BeginInit();
            this.spListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spPreviewPanel)).BeginInit();
            this.spPreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcPreviewContainer)).BeginInit();
            this.spcPreviewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spPreviews)).BeginInit();
            this.spPreviews.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusPanel
            // 
            this.statusPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusPanel.CausesValidation = false;
            this.statusPanel.Controls.Add(this.lblViewName);
            this.statusPanel.Controls.Add(this.lblGridTotals);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Location = new System.Drawing.Point(0, 596);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(851, 35);
            this.statusPanel.TabIndex = 12;
            // 
            // lblViewName
            // 
            this.lblViewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblViewName.AutoSize = false;
            this.lblViewName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblViewName.Location = new System.Drawing.Point(561, 7);
            this.lblViewName.Name = "lblViewName";
            this.lblViewName.Size = new System.Drawing.Size(272, 20);
            this.lblViewName.TabIndex = 16;
            this.lblViewName.Text = "View Name";
            this.lblViewName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblViewName.ThemeName = "ControlDefault";
            this.lblViewName.ToolTipText = null;
            // 
            // lblGridTotals
            // 
            this.lblGridTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGridTotals.AutoSize = false;
            this.lblGridTotals.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridTotals.Location = new System.Drawing.Point(13, 7);
            this.lblGridTotals.Name = "lblGridTotals";
            this.lblGridTotals.Size = new System.Drawing.Size(482, 18);
            this.lblGridTotals.TabIndex = 15;
            this.lblGridTotals.Text = "Totals";
            this.lblGridTotals.ThemeName = "ControlDefault";
            this.lblGridTotals.ToolTipText = null;
            // 
            // spcMainContainer
            // 
            this.spcMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcMainContainer.Controls.Add(this.spListPanel);
            this.spcMainContainer.Controls.Add(this.spPreviewPanel);
            this.spcMainContainer.Location = new System.Drawing.Point(15, 16);
            this.spcMainContainer.Name = "spcMainContainer";
            this.spcMainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcMainContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spcMainContainer.Size = new System.Drawing.Size(820, 575);
            this.spcMainContainer.TabIndex = 13;
            this.spcMainContainer.TabStop = false;
            // 
            // spListPanel
            // 
            this.spListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spListPanel.Controls.Add(this.gvMain);
            this.spListPanel.Location = new System.Drawing.Point(0, 0);
            this.spListPanel.Name = "spListPanel";
            this.spListPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spListPanel.Size = new System.Drawing.Size(820, 452);
            this.spListPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.2908745F);
            this.spListPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 148);
            this.spListPanel.TabIndex = 0;
            this.spListPanel.TabStop = false;
            this.spListPanel.Text = "splitPanel1";
            // 
            // gvMain
            // 
            this.gvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMain.Location = new System.Drawing.Point(0, 0);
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
            this.gvMain.MasterTemplate.MultiSelect = true;
            this.gvMain.MasterTemplate.ShowFilteringRow = false;
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(820, 452);
            this.gvMain.TabIndex = 0;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // spPreviewPanel
            // 
            this.spPreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spPreviewPanel.Controls.Add(this.spcPreviewContainer);
            this.spPreviewPanel.Location = new System.Drawing.Point(0, 456);
            this.spPreviewPanel.Margin = new System.Windows.Forms.Padding(3);
            this.spPreviewPanel.Name = "spPreviewPanel";
            this.spPreviewPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spPreviewPanel.Size = new System.Drawing.Size(820, 119);
            this.spPreviewPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2908745F);
            this.spPreviewPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -148);
            this.spPreviewPanel.TabIndex = 1;
            this.spPreviewPanel.TabStop = false;
            this.spPreviewPanel.Text = "splitPanel2";
            // 
            // spcPreviewContainer
            // 
            this.spcPreviewContainer.Controls.Add(this.spPreviews);
            this.spcPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcPreviewContainer.Location = new System.Drawing.Point(0, 0);
            this.spcPreviewContainer.Name = "spcPreviewContainer";
            this.spcPreviewContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spcPreviewContainer.Size = new System.Drawing.Size(820, 119);
            this.spcPreviewContainer.TabIndex = 1;
            this.spcPreviewContainer.TabStop = false;
            // 
            // spPreviews
            // 
            this.spPreviews.Controls.Add(this.ucPreviews);
            this.spPreviews.Location = new System.Drawing.Point(0, 0);
            this.spPreviews.Name = "spPreviews";
            this.spPreviews.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spPreviews.Size = new System.Drawing.Size(820, 119);
            this.spPreviews.TabIndex = 0;
            this.spPreviews.TabStop = false;
            this.spPreviews.Text = "splitPanel1";
            // 
            // ucPreviews
            // 
            this.ucPreviews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPreviews.Location = new System.Drawing.Point(0, 0);
            this.ucPreviews.Name = "ucPreviews";
            this.ucPreviews.PreviewCenterData = null;
            this.ucPreviews.PreviewLeftData = null;
            this.ucPreviews.PreviewRightData = null;
            this.ucPreviews.Size = new System.Drawing.Size(820, 119);
            this.ucPreviews.TabIndex = 0;
            // 
            // WorkspaceListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.spcMainContainer);
            this.Controls.Add(this.statusPanel);
            this.Name = "WorkspaceListUserControl";
            this.Size = new System.Drawing.Size(851, 631);
            this.statusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcMainContainer)).EndInit();
            this.spcMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spListPanel)).EndInit();
            this.spListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spPreviewPanel)).EndInit();
            this.spPreviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcPreviewContainer)).EndInit();
            this.spcPreviewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spPreviews)).EndInit();
            this.spPreviews.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtGrid gvMain;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadSplitContainer spcMainContainer;
        private Telerik.WinControls.UI.SplitPanel spListPanel;
        private Telerik.WinControls.UI.SplitPanel spPreviewPanel;
        private Telerik.WinControls.UI.RadSplitContainer spcPreviewContainer;
        private Telerik.WinControls.UI.SplitPanel spPreviews;
        private prironor.Client.Common.UserControls.Previews.ListPreviewUserControl ucPreviews;
        private System.Windows.Forms.Panel statusPanel;
        private prironor.Shared.CustomControls.MtLabelTitle lblGridTotals;
        private prironor.Shared.CustomControls.MtLabel lblViewName;
    }
}
