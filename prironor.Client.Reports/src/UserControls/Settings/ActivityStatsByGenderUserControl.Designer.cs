namespace prironor.Client.Reports.UserControls.Settings
{
    partial class ActivityStatsByGenderUserControl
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
            this.tgShowAge = new prironor.Shared.CustomControls.MtToggle();
            this.gbAge = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblPostings = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.gbGuests = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowGuests = new prironor.Shared.CustomControls.MtToggle();
            this.gbBalance = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle2 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel2 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowBalance = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAge)).BeginInit();
            this.gbAge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGuests)).BeginInit();
            this.gbGuests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowGuests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBalance)).BeginInit();
            this.gbBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // tgShowAge
            // 
            this.tgShowAge.AllowAnimation = false;
            this.tgShowAge.CausesValidation = false;
            this.tgShowAge.Disabled = false;
            this.tgShowAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowAge.Location = new System.Drawing.Point(74, 45);
            this.tgShowAge.Name = "tgShowAge";
            this.tgShowAge.OffText = "NO";
            this.tgShowAge.OnText = "YES";
            this.tgShowAge.Size = new System.Drawing.Size(50, 20);
            this.tgShowAge.SwitchElasticity = 0.2D;
            this.tgShowAge.TabIndex = 0;
            this.tgShowAge.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgShowAge.ToolTipText = null;
            this.tgShowAge.Value = false;
            // 
            // gbAge
            // 
            this.gbAge.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAge.Controls.Add(this.lblPostings);
            this.gbAge.Controls.Add(this.lblShowFriendsFamily);
            this.gbAge.Controls.Add(this.tgShowAge);
            this.gbAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbAge.HeaderText = "Age";
            this.gbAge.Location = new System.Drawing.Point(3, 50);
            this.gbAge.Name = "gbAge";
            this.gbAge.Size = new System.Drawing.Size(292, 75);
            this.gbAge.TabIndex = 0;
            this.gbAge.Text = "Age";
            // 
            // lblPostings
            // 
            this.lblPostings.AutoSize = false;
            this.lblPostings.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostings.ForeColor = System.Drawing.Color.Navy;
            this.lblPostings.Location = new System.Drawing.Point(18, 21);
            this.lblPostings.Name = "lblPostings";
            this.lblPostings.Size = new System.Drawing.Size(268, 18);
            this.lblPostings.TabIndex = 21;
            this.lblPostings.Text = "Include age breakdown (Avg/Min/Max).";
            this.lblPostings.ThemeName = "ControlDefault";
            this.lblPostings.ToolTipText = null;
            // 
            // lblShowFriendsFamily
            // 
            this.lblShowFriendsFamily.AutoSize = false;
            this.lblShowFriendsFamily.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowFriendsFamily.Location = new System.Drawing.Point(21, 45);
            this.lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            this.lblShowFriendsFamily.Size = new System.Drawing.Size(46, 20);
            this.lblShowFriendsFamily.TabIndex = 20;
            this.lblShowFriendsFamily.Text = "Enable";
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
            this.tbReportTitle.Size = new System.Drawing.Size(278, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // gbGuests
            // 
            this.gbGuests.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbGuests.Controls.Add(this.mtLabelTitle1);
            this.gbGuests.Controls.Add(this.mtLabel1);
            this.gbGuests.Controls.Add(this.tgShowGuests);
            this.gbGuests.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbGuests.HeaderText = "Guests";
            this.gbGuests.Location = new System.Drawing.Point(3, 131);
            this.gbGuests.Name = "gbGuests";
            this.gbGuests.Size = new System.Drawing.Size(292, 81);
            this.gbGuests.TabIndex = 1;
            this.gbGuests.Text = "Guests";
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle1.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(246, 20);
            this.mtLabelTitle1.TabIndex = 21;
            this.mtLabelTitle1.Text = "Include guest counts.";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(18, 47);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(46, 20);
            this.mtLabel1.TabIndex = 20;
            this.mtLabel1.Text = "Enable";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // tgShowGuests
            // 
            this.tgShowGuests.AllowAnimation = false;
            this.tgShowGuests.CausesValidation = false;
            this.tgShowGuests.Disabled = false;
            this.tgShowGuests.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowGuests.Location = new System.Drawing.Point(71, 47);
            this.tgShowGuests.Name = "tgShowGuests";
            this.tgShowGuests.OffText = "NO";
            this.tgShowGuests.OnText = "YES";
            this.tgShowGuests.Size = new System.Drawing.Size(50, 20);
            this.tgShowGuests.SwitchElasticity = 0.2D;
            this.tgShowGuests.TabIndex = 0;
            this.tgShowGuests.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgShowGuests.ToolTipText = null;
            this.tgShowGuests.Value = false;
            // 
            // gbBalance
            // 
            this.gbBalance.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbBalance.Controls.Add(this.mtLabelTitle2);
            this.gbBalance.Controls.Add(this.mtLabel2);
            this.gbBalance.Controls.Add(this.tgShowBalance);
            this.gbBalance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbBalance.HeaderText = "Income/Expense Balance";
            this.gbBalance.Location = new System.Drawing.Point(3, 218);
            this.gbBalance.Name = "gbBalance";
            this.gbBalance.Size = new System.Drawing.Size(292, 90);
            this.gbBalance.TabIndex = 2;
            this.gbBalance.Text = "Income/Expense Balance";
            // 
            // mtLabelTitle2
            // 
            this.mtLabelTitle2.AutoSize = false;
            this.mtLabelTitle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle2.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle2.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle2.Name = "mtLabelTitle2";
            this.mtLabelTitle2.Size = new System.Drawing.Size(268, 32);
            this.mtLabelTitle2.TabIndex = 21;
            this.mtLabelTitle2.Text = "Include income/expense balance.";
            this.mtLabelTitle2.ThemeName = "ControlDefault";
            this.mtLabelTitle2.ToolTipText = null;
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel2.Location = new System.Drawing.Point(21, 59);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new System.Drawing.Size(46, 20);
            this.mtLabel2.TabIndex = 20;
            this.mtLabel2.Text = "Enable";
            this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel2.ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // tgShowBalance
            // 
            this.tgShowBalance.AllowAnimation = false;
            this.tgShowBalance.CausesValidation = false;
            this.tgShowBalance.Disabled = false;
            this.tgShowBalance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowBalance.Location = new System.Drawing.Point(74, 59);
            this.tgShowBalance.Name = "tgShowBalance";
            this.tgShowBalance.OffText = "NO";
            this.tgShowBalance.OnText = "YES";
            this.tgShowBalance.Size = new System.Drawing.Size(50, 20);
            this.tgShowBalance.SwitchElasticity = 0.2D;
            this.tgShowBalance.TabIndex = 0;
            this.tgShowBalance.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgShowBalance.ToolTipText = null;
            this.tgShowBalance.Value = false;
            // 
            // ActivityStatsByGenderUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbBalance);
            this.Controls.Add(this.gbGuests);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbAge);
            this.Name = "ActivityStatsByGenderUserControl";
            this.Size = new System.Drawing.Size(348, 326);
            ((System.ComponentModel.ISupportInitialize)(this.tgShowAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAge)).EndInit();
            this.gbAge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPostings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGuests)).EndInit();
            this.gbGuests.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowGuests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBalance)).EndInit();
            this.gbBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowBalance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtToggle tgShowAge;
        private prironor.Shared.CustomControls.MtGroupBox gbAge;
        private prironor.Shared.CustomControls.MtLabelTitle lblPostings;
        private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtGroupBox gbGuests;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        private prironor.Shared.CustomControls.MtToggle tgShowGuests;
        private prironor.Shared.CustomControls.MtGroupBox gbBalance;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle2;
        private prironor.Shared.CustomControls.MtLabel mtLabel2;
        private prironor.Shared.CustomControls.MtToggle tgShowBalance;
    }
}
