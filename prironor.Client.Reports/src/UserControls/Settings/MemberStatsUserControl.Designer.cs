namespace prironor.Client.Reports.UserControls.Settings
{
    partial class MemberStatsUserControl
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
            this.tgShowStatusCounts = new prironor.Shared.CustomControls.MtToggle();
            this.gbStatus = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblPostings = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.gbGender = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowGenderCounts = new prironor.Shared.CustomControls.MtToggle();
            this.gbAge = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle2 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel2 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowAgeBrackets = new prironor.Shared.CustomControls.MtToggle();
            this.mtDues = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle3 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel3 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowDuesTotals = new prironor.Shared.CustomControls.MtToggle();
            this.gbDonations = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle4 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabel4 = new prironor.Shared.CustomControls.MtLabel();
            this.tgShowDonationTotals = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowStatusCounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatus)).BeginInit();
            this.gbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGender)).BeginInit();
            this.gbGender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowGenderCounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAge)).BeginInit();
            this.gbAge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowAgeBrackets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtDues)).BeginInit();
            this.mtDues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDuesTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDonations)).BeginInit();
            this.gbDonations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDonationTotals)).BeginInit();
            this.SuspendLayout();
            // 
            // tgShowStatusCounts
            // 
            this.tgShowStatusCounts.AllowAnimation = false;
            this.tgShowStatusCounts.CausesValidation = false;
            this.tgShowStatusCounts.Disabled = false;
            this.tgShowStatusCounts.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowStatusCounts.Location = new System.Drawing.Point(74, 45);
            this.tgShowStatusCounts.Name = "tgShowStatusCounts";
            this.tgShowStatusCounts.OffText = "NO";
            this.tgShowStatusCounts.OnText = "YES";
            this.tgShowStatusCounts.Size = new System.Drawing.Size(50, 20);
            this.tgShowStatusCounts.SwitchElasticity = 0.2D;
            this.tgShowStatusCounts.TabIndex = 0;
            this.tgShowStatusCounts.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowStatusCounts.ToolTipText = null;
            this.tgShowStatusCounts.Value = false;
            // 
            // gbStatus
            // 
            this.gbStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbStatus.Controls.Add(this.lblPostings);
            this.gbStatus.Controls.Add(this.lblShowFriendsFamily);
            this.gbStatus.Controls.Add(this.tgShowStatusCounts);
            this.gbStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbStatus.HeaderText = "Status Counts";
            this.gbStatus.Location = new System.Drawing.Point(3, 50);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(292, 75);
            this.gbStatus.TabIndex = 0;
            this.gbStatus.Text = "Status Counts";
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
            this.lblPostings.Text = "Include member counts by status.";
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
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // gbGender
            // 
            this.gbGender.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbGender.Controls.Add(this.mtLabelTitle1);
            this.gbGender.Controls.Add(this.mtLabel1);
            this.gbGender.Controls.Add(this.tgShowGenderCounts);
            this.gbGender.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbGender.HeaderText = "Gender Counts";
            this.gbGender.Location = new System.Drawing.Point(3, 131);
            this.gbGender.Name = "gbGender";
            this.gbGender.Size = new System.Drawing.Size(291, 75);
            this.gbGender.TabIndex = 1;
            this.gbGender.Text = "Gender Counts";
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle1.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(246, 18);
            this.mtLabelTitle1.TabIndex = 21;
            this.mtLabelTitle1.Text = "Include member counts by gender.";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(21, 45);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(46, 20);
            this.mtLabel1.TabIndex = 20;
            this.mtLabel1.Text = "Enable";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // tgShowGenderCounts
            // 
            this.tgShowGenderCounts.AllowAnimation = false;
            this.tgShowGenderCounts.CausesValidation = false;
            this.tgShowGenderCounts.Disabled = false;
            this.tgShowGenderCounts.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowGenderCounts.Location = new System.Drawing.Point(74, 45);
            this.tgShowGenderCounts.Name = "tgShowGenderCounts";
            this.tgShowGenderCounts.OffText = "NO";
            this.tgShowGenderCounts.OnText = "YES";
            this.tgShowGenderCounts.Size = new System.Drawing.Size(50, 20);
            this.tgShowGenderCounts.SwitchElasticity = 0.2D;
            this.tgShowGenderCounts.TabIndex = 0;
            this.tgShowGenderCounts.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowGenderCounts.ToolTipText = null;
            this.tgShowGenderCounts.Value = false;
            // 
            // gbAge
            // 
            this.gbAge.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAge.Controls.Add(this.mtLabelTitle2);
            this.gbAge.Controls.Add(this.mtLabel2);
            this.gbAge.Controls.Add(this.tgShowAgeBrackets);
            this.gbAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbAge.HeaderText = "Age Brackets";
            this.gbAge.Location = new System.Drawing.Point(3, 212);
            this.gbAge.Name = "gbAge";
            this.gbAge.Size = new System.Drawing.Size(291, 75);
            this.gbAge.TabIndex = 2;
            this.gbAge.Text = "Age Brackets";
            // 
            // mtLabelTitle2
            // 
            this.mtLabelTitle2.AutoSize = false;
            this.mtLabelTitle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle2.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle2.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle2.Name = "mtLabelTitle2";
            this.mtLabelTitle2.Size = new System.Drawing.Size(246, 18);
            this.mtLabelTitle2.TabIndex = 21;
            this.mtLabelTitle2.Text = "Include member counts by age bracket.";
            this.mtLabelTitle2.ThemeName = "ControlDefault";
            this.mtLabelTitle2.ToolTipText = null;
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel2.Location = new System.Drawing.Point(21, 45);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new System.Drawing.Size(46, 20);
            this.mtLabel2.TabIndex = 20;
            this.mtLabel2.Text = "Enable";
            this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel2.ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // tgShowAgeBrackets
            // 
            this.tgShowAgeBrackets.AllowAnimation = false;
            this.tgShowAgeBrackets.CausesValidation = false;
            this.tgShowAgeBrackets.Disabled = false;
            this.tgShowAgeBrackets.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowAgeBrackets.Location = new System.Drawing.Point(74, 45);
            this.tgShowAgeBrackets.Name = "tgShowAgeBrackets";
            this.tgShowAgeBrackets.OffText = "NO";
            this.tgShowAgeBrackets.OnText = "YES";
            this.tgShowAgeBrackets.Size = new System.Drawing.Size(50, 20);
            this.tgShowAgeBrackets.SwitchElasticity = 0.2D;
            this.tgShowAgeBrackets.TabIndex = 0;
            this.tgShowAgeBrackets.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowAgeBrackets.ToolTipText = null;
            this.tgShowAgeBrackets.Value = false;
            // 
            // mtDues
            // 
            this.mtDues.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mtDues.Controls.Add(this.mtLabelTitle3);
            this.mtDues.Controls.Add(this.mtLabel3);
            this.mtDues.Controls.Add(this.tgShowDuesTotals);
            this.mtDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtDues.HeaderText = "Dues Totals";
            this.mtDues.Location = new System.Drawing.Point(317, 50);
            this.mtDues.Name = "mtDues";
            this.mtDues.Size = new System.Drawing.Size(292, 75);
            this.mtDues.TabIndex = 25;
            this.mtDues.Text = "Dues Totals";
            // 
            // mtLabelTitle3
            // 
            this.mtLabelTitle3.AutoSize = false;
            this.mtLabelTitle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle3.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle3.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle3.Name = "mtLabelTitle3";
            this.mtLabelTitle3.Size = new System.Drawing.Size(268, 18);
            this.mtLabelTitle3.TabIndex = 21;
            this.mtLabelTitle3.Text = "Include dues totals by status.";
            this.mtLabelTitle3.ThemeName = "ControlDefault";
            this.mtLabelTitle3.ToolTipText = null;
            // 
            // mtLabel3
            // 
            this.mtLabel3.AutoSize = false;
            this.mtLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel3.Location = new System.Drawing.Point(21, 45);
            this.mtLabel3.Name = "mtLabel3";
            this.mtLabel3.Size = new System.Drawing.Size(46, 20);
            this.mtLabel3.TabIndex = 20;
            this.mtLabel3.Text = "Enable";
            this.mtLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel3.ThemeName = "ControlDefault";
            this.mtLabel3.ToolTipText = null;
            // 
            // tgShowDuesTotals
            // 
            this.tgShowDuesTotals.AllowAnimation = false;
            this.tgShowDuesTotals.CausesValidation = false;
            this.tgShowDuesTotals.Disabled = false;
            this.tgShowDuesTotals.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowDuesTotals.Location = new System.Drawing.Point(74, 45);
            this.tgShowDuesTotals.Name = "tgShowDuesTotals";
            this.tgShowDuesTotals.OffText = "NO";
            this.tgShowDuesTotals.OnText = "YES";
            this.tgShowDuesTotals.Size = new System.Drawing.Size(50, 20);
            this.tgShowDuesTotals.SwitchElasticity = 0.2D;
            this.tgShowDuesTotals.TabIndex = 0;
            this.tgShowDuesTotals.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowDuesTotals.ToolTipText = null;
            this.tgShowDuesTotals.Value = false;
            // 
            // gbDonations
            // 
            this.gbDonations.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDonations.Controls.Add(this.mtLabelTitle4);
            this.gbDonations.Controls.Add(this.mtLabel4);
            this.gbDonations.Controls.Add(this.tgShowDonationTotals);
            this.gbDonations.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbDonations.HeaderText = "Donation Totals";
            this.gbDonations.Location = new System.Drawing.Point(317, 131);
            this.gbDonations.Name = "gbDonations";
            this.gbDonations.Size = new System.Drawing.Size(292, 75);
            this.gbDonations.TabIndex = 26;
            this.gbDonations.Text = "Donation Totals";
            // 
            // mtLabelTitle4
            // 
            this.mtLabelTitle4.AutoSize = false;
            this.mtLabelTitle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle4.ForeColor = System.Drawing.Color.Navy;
            this.mtLabelTitle4.Location = new System.Drawing.Point(18, 21);
            this.mtLabelTitle4.Name = "mtLabelTitle4";
            this.mtLabelTitle4.Size = new System.Drawing.Size(268, 18);
            this.mtLabelTitle4.TabIndex = 21;
            this.mtLabelTitle4.Text = "Include donation totals by status.";
            this.mtLabelTitle4.ThemeName = "ControlDefault";
            this.mtLabelTitle4.ToolTipText = null;
            // 
            // mtLabel4
            // 
            this.mtLabel4.AutoSize = false;
            this.mtLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel4.Location = new System.Drawing.Point(21, 45);
            this.mtLabel4.Name = "mtLabel4";
            this.mtLabel4.Size = new System.Drawing.Size(46, 20);
            this.mtLabel4.TabIndex = 20;
            this.mtLabel4.Text = "Enable";
            this.mtLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel4.ThemeName = "ControlDefault";
            this.mtLabel4.ToolTipText = null;
            // 
            // tgShowDonationTotals
            // 
            this.tgShowDonationTotals.AllowAnimation = false;
            this.tgShowDonationTotals.CausesValidation = false;
            this.tgShowDonationTotals.Disabled = false;
            this.tgShowDonationTotals.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowDonationTotals.Location = new System.Drawing.Point(74, 45);
            this.tgShowDonationTotals.Name = "tgShowDonationTotals";
            this.tgShowDonationTotals.OffText = "NO";
            this.tgShowDonationTotals.OnText = "YES";
            this.tgShowDonationTotals.Size = new System.Drawing.Size(50, 20);
            this.tgShowDonationTotals.SwitchElasticity = 0.2D;
            this.tgShowDonationTotals.TabIndex = 0;
            this.tgShowDonationTotals.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgShowDonationTotals.ToolTipText = null;
            this.tgShowDonationTotals.Value = false;
            // 
            // MemberStatsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbDonations);
            this.Controls.Add(this.mtDues);
            this.Controls.Add(this.gbAge);
            this.Controls.Add(this.gbGender);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbStatus);
            this.Name = "MemberStatsUserControl";
            this.Size = new System.Drawing.Size(698, 422);
            ((System.ComponentModel.ISupportInitialize)(this.tgShowStatusCounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatus)).EndInit();
            this.gbStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPostings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGender)).EndInit();
            this.gbGender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowGenderCounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAge)).EndInit();
            this.gbAge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowAgeBrackets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtDues)).EndInit();
            this.mtDues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDuesTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDonations)).EndInit();
            this.gbDonations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowDonationTotals)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtToggle tgShowStatusCounts;
        private prironor.Shared.CustomControls.MtGroupBox gbStatus;
        private prironor.Shared.CustomControls.MtLabelTitle lblPostings;
        private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtGroupBox gbGender;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        private prironor.Shared.CustomControls.MtToggle tgShowGenderCounts;
        private prironor.Shared.CustomControls.MtGroupBox gbAge;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle2;
        private prironor.Shared.CustomControls.MtLabel mtLabel2;
        private prironor.Shared.CustomControls.MtToggle tgShowAgeBrackets;
        private prironor.Shared.CustomControls.MtGroupBox mtDues;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle3;
        private prironor.Shared.CustomControls.MtLabel mtLabel3;
        private prironor.Shared.CustomControls.MtToggle tgShowDuesTotals;
        private prironor.Shared.CustomControls.MtGroupBox gbDonations;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle4;
        private prironor.Shared.CustomControls.MtLabel mtLabel4;
        private prironor.Shared.CustomControls.MtToggle tgShowDonationTotals;
    }
}
