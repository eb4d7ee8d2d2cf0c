namespace prironor.Client.Activities.UserControls
{
    partial class ActivityTabAdvancedUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityTabAdvancedUserControl));
            this.gbLimitBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblLimitHelp = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ucAttendanceLimit = new SubGridAttendanceLimitUserControl();
            this.gbAutoPostBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblPostingHelp = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ucAutoPost = new SubGridAttendanceAutoPostUserControl();
            this.gbReportsBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.ucReports = new SubGridAttendanceReportUserControl();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.gbLimitBox)).BeginInit();
            this.gbLimitBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimitHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAutoPostBox)).BeginInit();
            this.gbAutoPostBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbReportsBox)).BeginInit();
            this.gbReportsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbLimitBox
            // 
            this.gbLimitBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbLimitBox.Controls.Add(this.lblLimitHelp);
            this.gbLimitBox.Controls.Add(this.ucAttendanceLimit);
            this.gbLimitBox.HeaderText = "Attendance Limits by Status";
            this.gbLimitBox.Location = new System.Drawing.Point(18, 19);
            this.gbLimitBox.Name = "gbLimitBox";
            this.gbLimitBox.Size = new System.Drawing.Size(349, 275);
            this.gbLimitBox.TabIndex = 3;
            this.gbLimitBox.TabStop = false;
            this.gbLimitBox.Text = "Attendance Limits by Status";
            // 
            // lblLimitHelp
            // 
            this.lblLimitHelp.AutoSize = false;
            this.lblLimitHelp.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitHelp.Location = new System.Drawing.Point(6, 22);
            this.lblLimitHelp.Name = "lblLimitHelp";
            this.lblLimitHelp.Size = new System.Drawing.Size(282, 32);
            this.lblLimitHelp.TabIndex = 1;
            this.lblLimitHelp.Text = "Only define statuses that should be limited. Any status not listed is automatically unlimited.";
            this.lblLimitHelp.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLimitHelp.ThemeName = "ControlDefault";
            this.lblLimitHelp.ToolTipText = null;
            // 
            // ucAttendanceLimit
            // 
            this.ucAttendanceLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAttendanceLimit.Location = new System.Drawing.Point(6, 55);
            this.ucAttendanceLimit.Name = "ucAttendanceLimit";
            this.ucAttendanceLimit.Size = new System.Drawing.Size(338, 212);
            this.ucAttendanceLimit.TabIndex = 0;
            // 
            // gbAutoPostBox
            // 
            this.gbAutoPostBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAutoPostBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbAutoPostBox.Controls.Add(this.lblPostingHelp);
            this.gbAutoPostBox.Controls.Add(this.ucAutoPost);
            this.gbAutoPostBox.HeaderText = "Automatic Postings by Status";
            this.gbAutoPostBox.Location = new System.Drawing.Point(18, 311);
            this.gbAutoPostBox.Name = "gbAutoPostBox";
            this.gbAutoPostBox.Padding = new System.Windows.Forms.Padding(0);
            this.gbAutoPostBox.Size = new System.Drawing.Size(916, 254);
            this.gbAutoPostBox.TabIndex = 4;
            this.gbAutoPostBox.TabStop = false;
            this.gbAutoPostBox.Text = "Automatic Postings by Status";
            // 
            // lblPostingHelp
            // 
            this.lblPostingHelp.AutoSize = false;
            this.lblPostingHelp.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostingHelp.Location = new System.Drawing.Point(5, 22);
            this.lblPostingHelp.Name = "lblPostingHelp";
            this.lblPostingHelp.Size = new System.Drawing.Size(589, 32);
            this.lblPostingHelp.TabIndex = 3;
            this.lblPostingHelp.Text = resources.GetString("lblPostingHelp.Text");
            this.lblPostingHelp.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPostingHelp.ThemeName = "ControlDefault";
            this.lblPostingHelp.ToolTipText = null;
            // 
            // ucAutoPost
            // 
            this.ucAutoPost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAutoPost.Location = new System.Drawing.Point(5, 55);
            this.ucAutoPost.Name = "ucAutoPost";
            this.ucAutoPost.Size = new System.Drawing.Size(905, 191);
            this.ucAutoPost.TabIndex = 2;
            // 
            // gbReportsBox
            // 
            this.gbReportsBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbReportsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReportsBox.Controls.Add(this.ucReports);
            this.gbReportsBox.Controls.Add(this.mtLabelTitle1);
            this.gbReportsBox.HeaderText = "Automatic Check-In/Out Reports";
            this.gbReportsBox.Location = new System.Drawing.Point(382, 19);
            this.gbReportsBox.Name = "gbReportsBox";
            this.gbReportsBox.Size = new System.Drawing.Size(552, 275);
            this.gbReportsBox.TabIndex = 5;
            this.gbReportsBox.TabStop = false;
            this.gbReportsBox.Text = "Automatic Check-In/Out Reports";
            // 
            // ucReports
            // 
            this.ucReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucReports.Location = new System.Drawing.Point(7, 61);
            this.ucReports.Name = "ucReports";
            this.ucReports.Size = new System.Drawing.Size(539, 208);
            this.ucReports.TabIndex = 2;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(6, 22);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(540, 32);
            this.mtLabelTitle1.TabIndex = 1;
            this.mtLabelTitle1.Text = "Reports defined here will automatically print during check-in or check-out on the Front Desk window.";
            this.mtLabelTitle1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // ActivityTabAdvancedUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbReportsBox);
            this.Controls.Add(this.gbAutoPostBox);
            this.Controls.Add(this.gbLimitBox);
            this.Name = "ActivityTabAdvancedUserControl";
            this.Size = new System.Drawing.Size(948, 576);
            ((System.ComponentModel.ISupportInitialize)(this.gbLimitBox)).EndInit();
            this.gbLimitBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLimitHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAutoPostBox)).EndInit();
            this.gbAutoPostBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbReportsBox)).EndInit();
            this.gbReportsBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SubGridAttendanceLimitUserControl ucAttendanceLimit;
        private prironor.Shared.CustomControls.MtGroupBox gbLimitBox;
        private prironor.Shared.CustomControls.MtGroupBox gbAutoPostBox;
        private SubGridAttendanceAutoPostUserControl ucAutoPost;
        private prironor.Shared.CustomControls.MtLabelTitle lblLimitHelp;
        private prironor.Shared.CustomControls.MtLabelTitle lblPostingHelp;
        private prironor.Shared.CustomControls.MtGroupBox gbReportsBox;
        private SubGridAttendanceReportUserControl ucReports;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
    }
}
