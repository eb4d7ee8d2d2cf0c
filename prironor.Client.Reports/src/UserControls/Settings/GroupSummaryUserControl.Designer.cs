namespace prironor.Client.Reports.UserControls.Settings
{
    partial class GroupSummaryUserControl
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
            this.gbFriendsFamily = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabel7 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowCustom = new prironor.Shared.CustomControls.MtToggle();
            this.lblDues = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel4 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowDues = new prironor.Shared.CustomControls.MtToggle();
            this.tgShowCategoryItem = new prironor.Shared.CustomControls.MtToggle();
            this.tgShowComments = new prironor.Shared.CustomControls.MtToggle();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowMembers = new prironor.Shared.CustomControls.MtToggle();
            this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.gbFriendsFamily)).BeginInit();
            this.gbFriendsFamily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowCategoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFriendsFamily
            // 
            this.gbFriendsFamily.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbFriendsFamily.Controls.Add(this.mtLabel7);
            this.gbFriendsFamily.Controls.Add(this.tgShowCustom);
            this.gbFriendsFamily.Controls.Add(this.lblDues);
            this.gbFriendsFamily.Controls.Add(this.mtLabel4);
            this.gbFriendsFamily.Controls.Add(this.tgShowDues);
            this.gbFriendsFamily.Controls.Add(this.tgShowCategoryItem);
            this.gbFriendsFamily.Controls.Add(this.tgShowComments);
            this.gbFriendsFamily.Controls.Add(this.mtLabel1);
            this.gbFriendsFamily.Controls.Add(this.tgShowMembers);
            this.gbFriendsFamily.Controls.Add(this.lblShowFriendsFamily);
            this.gbFriendsFamily.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbFriendsFamily.HeaderText = "Optional Report Sections";
            this.gbFriendsFamily.Location = new System.Drawing.Point(3, 50);
            this.gbFriendsFamily.Name = "gbFriendsFamily";
            this.gbFriendsFamily.Size = new System.Drawing.Size(300, 160);
            this.gbFriendsFamily.TabIndex = 1;
            this.gbFriendsFamily.Text = "Optional Report Sections";
            // 
            // mtLabel7
            // 
            this.mtLabel7.AutoSize = false;
            this.mtLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel7.Location = new System.Drawing.Point(10, 47);
            this.mtLabel7.Name = "mtLabel7";
            this.mtLabel7.Size = new System.Drawing.Size(115, 20);
            this.mtLabel7.TabIndex = 26;
            this.mtLabel7.Text = "Custom Fields";
            this.mtLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel7.ThemeName = "ControlDefault";
            this.mtLabel7.ToolTipText = null;
            // 
            // tgShowCustom
            // 
            this.tgShowCustom.AllowAnimation = false;
            this.tgShowCustom.CausesValidation = false;
            this.tgShowCustom.Disabled = false;
            this.tgShowCustom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowCustom.Location = new System.Drawing.Point(131, 47);
            this.tgShowCustom.Name = "tgShowCustom";
            this.tgShowCustom.OffText = "NO";
            this.tgShowCustom.OnText = "YES";
            this.tgShowCustom.Size = new System.Drawing.Size(50, 20);
            this.tgShowCustom.SwitchElasticity = 0.2D;
            this.tgShowCustom.TabIndex = 1;
            this.tgShowCustom.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowCustom.ToolTipText = null;
            this.tgShowCustom.Value = false;
            // 
            // lblDues
            // 
            this.lblDues.AutoSize = false;
            this.lblDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDues.Location = new System.Drawing.Point(10, 126);
            this.lblDues.Name = "lblDues";
            this.lblDues.Size = new System.Drawing.Size(115, 20);
            this.lblDues.TabIndex = 22;
            this.lblDues.Text = "Dues";
            this.lblDues.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDues.ThemeName = "ControlDefault";
            this.lblDues.ToolTipText = null;
            // 
            // mtLabel4
            // 
            this.mtLabel4.AutoSize = false;
            this.mtLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel4.Location = new System.Drawing.Point(10, 100);
            this.mtLabel4.Name = "mtLabel4";
            this.mtLabel4.Size = new System.Drawing.Size(115, 20);
            this.mtLabel4.TabIndex = 22;
            this.mtLabel4.Text = "Assigned Items";
            this.mtLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel4.ThemeName = "ControlDefault";
            this.mtLabel4.ToolTipText = null;
            // 
            // tgShowDues
            // 
            this.tgShowDues.AllowAnimation = false;
            this.tgShowDues.CausesValidation = false;
            this.tgShowDues.Disabled = false;
            this.tgShowDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowDues.Location = new System.Drawing.Point(131, 126);
            this.tgShowDues.Name = "tgShowDues";
            this.tgShowDues.OffText = "NO";
            this.tgShowDues.OnText = "YES";
            this.tgShowDues.Size = new System.Drawing.Size(50, 20);
            this.tgShowDues.SwitchElasticity = 0.2D;
            this.tgShowDues.TabIndex = 4;
            this.tgShowDues.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowDues.ToolTipText = null;
            this.tgShowDues.Value = false;
            // 
            // tgShowCategoryItem
            // 
            this.tgShowCategoryItem.AllowAnimation = false;
            this.tgShowCategoryItem.CausesValidation = false;
            this.tgShowCategoryItem.Disabled = false;
            this.tgShowCategoryItem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowCategoryItem.Location = new System.Drawing.Point(131, 100);
            this.tgShowCategoryItem.Name = "tgShowCategoryItem";
            this.tgShowCategoryItem.OffText = "NO";
            this.tgShowCategoryItem.OnText = "YES";
            this.tgShowCategoryItem.Size = new System.Drawing.Size(50, 20);
            this.tgShowCategoryItem.SwitchElasticity = 0.2D;
            this.tgShowCategoryItem.TabIndex = 3;
            this.tgShowCategoryItem.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowCategoryItem.ToolTipText = null;
            this.tgShowCategoryItem.Value = false;
            // 
            // tgShowComments
            // 
            this.tgShowComments.AllowAnimation = false;
            this.tgShowComments.CausesValidation = false;
            this.tgShowComments.Disabled = false;
            this.tgShowComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowComments.Location = new System.Drawing.Point(131, 21);
            this.tgShowComments.Name = "tgShowComments";
            this.tgShowComments.OffText = "NO";
            this.tgShowComments.OnText = "YES";
            this.tgShowComments.Size = new System.Drawing.Size(50, 20);
            this.tgShowComments.SwitchElasticity = 0.2D;
            this.tgShowComments.TabIndex = 0;
            this.tgShowComments.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowComments.ToolTipText = null;
            this.tgShowComments.Value = false;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(10, 73);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(115, 20);
            this.mtLabel1.TabIndex = 22;
            this.mtLabel1.Text = "Associated Members";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // tgShowMembers
            // 
            this.tgShowMembers.AllowAnimation = false;
            this.tgShowMembers.CausesValidation = false;
            this.tgShowMembers.Disabled = false;
            this.tgShowMembers.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowMembers.Location = new System.Drawing.Point(131, 73);
            this.tgShowMembers.Name = "tgShowMembers";
            this.tgShowMembers.OffText = "NO";
            this.tgShowMembers.OnText = "YES";
            this.tgShowMembers.Size = new System.Drawing.Size(50, 20);
            this.tgShowMembers.SwitchElasticity = 0.2D;
            this.tgShowMembers.TabIndex = 2;
            this.tgShowMembers.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowMembers.ToolTipText = null;
            this.tgShowMembers.Value = false;
            // 
            // lblShowFriendsFamily
            // 
            this.lblShowFriendsFamily.AutoSize = false;
            this.lblShowFriendsFamily.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowFriendsFamily.Location = new System.Drawing.Point(10, 21);
            this.lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            this.lblShowFriendsFamily.Size = new System.Drawing.Size(115, 20);
            this.lblShowFriendsFamily.TabIndex = 20;
            this.lblShowFriendsFamily.Text = "Member Comments";
            this.lblShowFriendsFamily.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowFriendsFamily.ThemeName = "ControlDefault";
            this.lblShowFriendsFamily.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tbReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // GroupSummaryUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbFriendsFamily);
            this.Name = "GroupSummaryUserControl";
            this.Size = new System.Drawing.Size(339, 232);
            ((System.ComponentModel.ISupportInitialize)(this.gbFriendsFamily)).EndInit();
            this.gbFriendsFamily.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowCategoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtGroupBox gbFriendsFamily;
        private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtLabel mtLabel7;
        private prironor.Shared.CustomControls.MtToggle tgShowCustom;
        private prironor.Shared.CustomControls.MtLabel lblDues;
        private prironor.Shared.CustomControls.MtLabel mtLabel4;
        private prironor.Shared.CustomControls.MtToggle tgShowDues;
        private prironor.Shared.CustomControls.MtToggle tgShowCategoryItem;
        private prironor.Shared.CustomControls.MtToggle tgShowComments;
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        private prironor.Shared.CustomControls.MtToggle tgShowMembers;
    }
}
