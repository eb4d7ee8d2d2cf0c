namespace prironor.Client.Members.UserControls
{
    partial class ChooseRandomMembersUserControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseRandomMembersUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblGroup = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.scCount = new prironor.Shared.CustomControls.MtSpinControl();
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.btnChoose = new prironor.Shared.CustomControls.MtButton();
            this.btnPrint = new prironor.Shared.CustomControls.MtImageButton();
            this.btnOpen = new prironor.Shared.CustomControls.MtImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = false;
            this.lblGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGroup.Location = new System.Drawing.Point(2, 46);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(187, 20);
            this.lblGroup.TabIndex = 12;
            this.lblGroup.Text = "Number of random members";
            this.lblGroup.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGroup.ThemeName = "ControlDefault";
            this.lblGroup.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(3, 6);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(467, 34);
            this.mtLabelTitle1.TabIndex = 13;
            this.mtLabelTitle1.Text = "A random set of members will be selected from the current Membership List.  This can be used for random drawings, awards, etc.";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // scCount
            // 
            this.scCount.AutoSize = false;
            this.scCount.Disabled = false;
            this.scCount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scCount.Location = new System.Drawing.Point(195, 46);
            this.scCount.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.scCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.scCount.Name = "scCount";
            this.scCount.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.scCount.Size = new System.Drawing.Size(54, 20);
            this.scCount.TabIndex = 0;
            this.scCount.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scCount.ToolTipText = null;
            this.scCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvMain.Location = new System.Drawing.Point(3, 85);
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
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(467, 189);
            this.gvMain.TabIndex = 2;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // btnChoose
            // 
            this.btnChoose.CausesValidation = false;
            this.btnChoose.Disabled = false;
            this.btnChoose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnChoose.Hidden = false;
            this.btnChoose.Location = new System.Drawing.Point(255, 44);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnChoose.Size = new System.Drawing.Size(77, 24);
            this.btnChoose.TabIndex = 1;
            this.btnChoose.Text = "Choose";
            this.btnChoose.ThemeName = "ControlDefault";
            this.btnChoose.ToolTipText = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnPrint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Location = new System.Drawing.Point(2, 279);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnPrint.Name = "btnPrint";
            // 
            // 
            // 
            this.btnPrint.RootElement.EnableBorderHighlight = false;
            this.btnPrint.RootElement.EnableFocusBorder = false;
            this.btnPrint.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnPrint.Size = new System.Drawing.Size(29, 29);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "mtImageButton1";
            this.btnPrint.ThemeName = "ControlDefault";
            this.btnPrint.ToolTipText = "";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpen.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnOpen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Location = new System.Drawing.Point(33, 279);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnOpen.Name = "btnOpen";
            // 
            // 
            // 
            this.btnOpen.RootElement.EnableBorderHighlight = false;
            this.btnOpen.RootElement.EnableFocusBorder = false;
            this.btnOpen.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnOpen.Size = new System.Drawing.Size(29, 29);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "mtImageButton2";
            this.btnOpen.ThemeName = "ControlDefault";
            this.btnOpen.ToolTipText = "";
            // 
            // ChooseRandomMembersUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnChoose);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.scCount);
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.lblGroup);
            this.Name = "ChooseRandomMembersUserControl";
            this.Size = new System.Drawing.Size(473, 310);
            ((System.ComponentModel.ISupportInitialize)(this.lblGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblGroup;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
        private prironor.Shared.CustomControls.MtSpinControl scCount;
        private prironor.Shared.CustomControls.MtGrid gvMain;
        private prironor.Shared.CustomControls.MtButton btnChoose;
        private prironor.Shared.CustomControls.MtImageButton btnPrint;
        private prironor.Shared.CustomControls.MtImageButton btnOpen;
    }
}
