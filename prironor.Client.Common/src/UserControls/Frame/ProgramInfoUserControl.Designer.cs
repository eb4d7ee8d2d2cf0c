namespace prironor.Client.Common.UserControls.Frame
{
    partial class ProgramInfoUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramInfoUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblVersion = new prironor.Shared.CustomControls.MtLabel();
            this.lblDatabaseVersion = new prironor.Shared.CustomControls.MtLabel();
            this.lblReleaseDate = new prironor.Shared.CustomControls.MtLabel();
            this.mtTextBoxControl2 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbProgramVersion = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbReleaseDate = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDatabaseVersion = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblSupportEmail = new prironor.Shared.CustomControls.MtLabel();
            this.lblSupportWebsite = new prironor.Shared.CustomControls.MtLabel();
            this.lblCopyright = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbWebsite = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSupportEmail = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblSupport = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnOpenWebsite = new prironor.Shared.UserControls.OpenWebsiteButton();
            this.lblProgramName = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheckForUpdates = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReleaseDate)).BeginInit();
            this.lblReleaseDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtTextBoxControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgramVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReleaseDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupportWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSupportEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProgramName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = false;
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblVersion.Location = new System.Drawing.Point(6, 38);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 20);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Program Version";
            this.lblVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersion.ThemeName = "ControlDefault";
            this.lblVersion.ToolTipText = null;
            // 
            // lblDatabaseVersion
            // 
            this.lblDatabaseVersion.AutoSize = false;
            this.lblDatabaseVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatabaseVersion.Location = new System.Drawing.Point(6, 64);
            this.lblDatabaseVersion.Name = "lblDatabaseVersion";
            this.lblDatabaseVersion.Size = new System.Drawing.Size(100, 20);
            this.lblDatabaseVersion.TabIndex = 1;
            this.lblDatabaseVersion.Text = "Database Version";
            this.lblDatabaseVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatabaseVersion.ThemeName = "ControlDefault";
            this.lblDatabaseVersion.ToolTipText = null;
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.AutoSize = false;
            this.lblReleaseDate.Controls.Add(this.mtTextBoxControl2);
            this.lblReleaseDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReleaseDate.Location = new System.Drawing.Point(6, 90);
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.Size = new System.Drawing.Size(100, 20);
            this.lblReleaseDate.TabIndex = 2;
            this.lblReleaseDate.Text = "Release Date";
            this.lblReleaseDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReleaseDate.ThemeName = "ControlDefault";
            this.lblReleaseDate.ToolTipText = null;
            // 
            // mtTextBoxControl2
            // 
            this.mtTextBoxControl2.Disabled = false;
            this.mtTextBoxControl2.IsReadOnlyMt = false;
            this.mtTextBoxControl2.Location = new System.Drawing.Point(106, 0);
            this.mtTextBoxControl2.MaxLength = 100;
            this.mtTextBoxControl2.Name = "mtTextBoxControl2";
            this.mtTextBoxControl2.ShowNullText = true;
            this.mtTextBoxControl2.Size = new System.Drawing.Size(125, 20);
            this.mtTextBoxControl2.TabIndex = 5;
            this.mtTextBoxControl2.ToolTipText = null;
            // 
            // tbProgramVersion
            // 
            this.tbProgramVersion.BackColor = System.Drawing.SystemColors.Info;
            this.tbProgramVersion.Disabled = false;
            this.tbProgramVersion.IsReadOnly = true;
            this.tbProgramVersion.IsReadOnlyMt = true;
            this.tbProgramVersion.Location = new System.Drawing.Point(112, 38);
            this.tbProgramVersion.MaxLength = 100;
            this.tbProgramVersion.Name = "tbProgramVersion";
            this.tbProgramVersion.ShowNullText = true;
            this.tbProgramVersion.Size = new System.Drawing.Size(76, 20);
            this.tbProgramVersion.TabIndex = 3;
            this.tbProgramVersion.ToolTipText = null;
            // 
            // tbReleaseDate
            // 
            this.tbReleaseDate.BackColor = System.Drawing.SystemColors.Info;
            this.tbReleaseDate.Disabled = false;
            this.tbReleaseDate.IsReadOnly = true;
            this.tbReleaseDate.IsReadOnlyMt = true;
            this.tbReleaseDate.Location = new System.Drawing.Point(112, 90);
            this.tbReleaseDate.MaxLength = 100;
            this.tbReleaseDate.Name = "tbReleaseDate";
            this.tbReleaseDate.ShowNullText = true;
            this.tbReleaseDate.Size = new System.Drawing.Size(76, 20);
            this.tbReleaseDate.TabIndex = 5;
            this.tbReleaseDate.ToolTipText = null;
            // 
            // tbDatabaseVersion
            // 
            this.tbDatabaseVersion.BackColor = System.Drawing.SystemColors.Info;
            this.tbDatabaseVersion.Disabled = false;
            this.tbDatabaseVersion.IsReadOnly = true;
            this.tbDatabaseVersion.IsReadOnlyMt = true;
            this.tbDatabaseVersion.Location = new System.Drawing.Point(112, 64);
            this.tbDatabaseVersion.MaxLength = 100;
            this.tbDatabaseVersion.Name = "tbDatabaseVersion";
            this.tbDatabaseVersion.ShowNullText = true;
            this.tbDatabaseVersion.Size = new System.Drawing.Size(76, 20);
            this.tbDatabaseVersion.TabIndex = 6;
            this.tbDatabaseVersion.ToolTipText = null;
            // 
            // lblSupportEmail
            // 
            this.lblSupportEmail.AutoSize = false;
            this.lblSupportEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSupportEmail.Location = new System.Drawing.Point(6, 140);
            this.lblSupportEmail.Name = "lblSupportEmail";
            this.lblSupportEmail.Size = new System.Drawing.Size(100, 20);
            this.lblSupportEmail.TabIndex = 7;
            this.lblSupportEmail.Text = "Email";
            this.lblSupportEmail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSupportEmail.ThemeName = "ControlDefault";
            this.lblSupportEmail.ToolTipText = null;
            // 
            // lblSupportWebsite
            // 
            this.lblSupportWebsite.AutoSize = false;
            this.lblSupportWebsite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSupportWebsite.Location = new System.Drawing.Point(6, 166);
            this.lblSupportWebsite.Name = "lblSupportWebsite";
            this.lblSupportWebsite.Size = new System.Drawing.Size(100, 20);
            this.lblSupportWebsite.TabIndex = 9;
            this.lblSupportWebsite.Text = "Website";
            this.lblSupportWebsite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSupportWebsite.ThemeName = "ControlDefault";
            this.lblSupportWebsite.ToolTipText = null;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopyright.AutoSize = false;
            this.lblCopyright.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(5, 209);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(450, 45);
            this.lblCopyright.TabIndex = 17;
            this.lblCopyright.Text = "copyright";
            this.lblCopyright.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCopyright.ThemeName = "ControlDefault";
            this.lblCopyright.ToolTipText = null;
            // 
            // tbWebsite
            // 
            this.tbWebsite.BackColor = System.Drawing.SystemColors.Info;
            this.tbWebsite.Disabled = false;
            this.tbWebsite.IsReadOnly = true;
            this.tbWebsite.IsReadOnlyMt = true;
            this.tbWebsite.Location = new System.Drawing.Point(112, 166);
            this.tbWebsite.MaxLength = 100;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.ShowNullText = true;
            this.tbWebsite.Size = new System.Drawing.Size(280, 20);
            this.tbWebsite.TabIndex = 19;
            this.tbWebsite.ToolTipText = null;
            // 
            // tbSupportEmail
            // 
            this.tbSupportEmail.BackColor = System.Drawing.SystemColors.Info;
            this.tbSupportEmail.Disabled = false;
            this.tbSupportEmail.IsReadOnly = true;
            this.tbSupportEmail.IsReadOnlyMt = true;
            this.tbSupportEmail.Location = new System.Drawing.Point(112, 140);
            this.tbSupportEmail.MaxLength = 100;
            this.tbSupportEmail.Name = "tbSupportEmail";
            this.tbSupportEmail.ShowNullText = true;
            this.tbSupportEmail.Size = new System.Drawing.Size(179, 20);
            this.tbSupportEmail.TabIndex = 20;
            this.tbSupportEmail.ToolTipText = null;
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = false;
            this.lblSupport.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupport.Location = new System.Drawing.Point(6, 116);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(100, 18);
            this.lblSupport.TabIndex = 22;
            this.lblSupport.Text = "Support Contacts";
            this.lblSupport.ThemeName = "ControlDefault";
            this.lblSupport.ToolTipText = null;
            // 
            // btnOpenWebsite
            // 
            this.btnOpenWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenWebsite.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnOpenWebsite.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenWebsite.Image")));
            this.btnOpenWebsite.Location = new System.Drawing.Point(395, 166);
            this.btnOpenWebsite.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnOpenWebsite.Name = "btnOpenWebsite";
            this.btnOpenWebsite.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnOpenWebsite.Size = new System.Drawing.Size(22, 22);
            this.btnOpenWebsite.TabIndex = 24;
            this.btnOpenWebsite.Text = "openWebsiteButton1";
            this.btnOpenWebsite.ThemeName = "ControlDefault";
            this.btnOpenWebsite.ToolTipText = "";
            // 
            // lblProgramName
            // 
            this.lblProgramName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgramName.AutoSize = false;
            this.lblProgramName.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramName.Location = new System.Drawing.Point(6, 3);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(448, 20);
            this.lblProgramName.TabIndex = 25;
            this.lblProgramName.Text = "Program Version";
            this.lblProgramName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProgramName.ThemeName = "ControlDefault";
            this.lblProgramName.ToolTipText = null;
            // 
            // lblCheckForUpdates
            // 
            this.lblCheckForUpdates.AutoSize = true;
            this.lblCheckForUpdates.Location = new System.Drawing.Point(202, 40);
            this.lblCheckForUpdates.Name = "lblCheckForUpdates";
            this.lblCheckForUpdates.Size = new System.Drawing.Size(96, 13);
            this.lblCheckForUpdates.TabIndex = 26;
            this.lblCheckForUpdates.TabStop = true;
            this.lblCheckForUpdates.Text = "Check for Updates";
            // 
            // ProgramInfoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblCheckForUpdates);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.btnOpenWebsite);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.tbSupportEmail);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblSupportWebsite);
            this.Controls.Add(this.lblSupportEmail);
            this.Controls.Add(this.tbDatabaseVersion);
            this.Controls.Add(this.tbReleaseDate);
            this.Controls.Add(this.tbProgramVersion);
            this.Controls.Add(this.lblDatabaseVersion);
            this.Controls.Add(this.lblReleaseDate);
            this.Controls.Add(this.lblVersion);
            this.Name = "ProgramInfoUserControl";
            this.Size = new System.Drawing.Size(457, 261);
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReleaseDate)).EndInit();
            this.lblReleaseDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtTextBoxControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProgramVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReleaseDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDatabaseVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupportWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSupportEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProgramName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblVersion;
        private prironor.Shared.CustomControls.MtLabel lblDatabaseVersion;
        private prironor.Shared.CustomControls.MtLabel lblReleaseDate;
        private prironor.Shared.CustomControls.MtTextBoxControl mtTextBoxControl2;
        private prironor.Shared.CustomControls.MtTextBoxControl tbProgramVersion;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReleaseDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDatabaseVersion;
        private prironor.Shared.CustomControls.MtLabel lblSupportEmail;
        private prironor.Shared.CustomControls.MtLabel lblSupportWebsite;
        private prironor.Shared.CustomControls.MtLabelTitle lblCopyright;
        private prironor.Shared.CustomControls.MtTextBoxControl tbWebsite;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSupportEmail;
        private prironor.Shared.CustomControls.MtLabelTitle lblSupport;
        private prironor.Shared.UserControls.OpenWebsiteButton btnOpenWebsite;
        private prironor.Shared.CustomControls.MtLabel lblProgramName;
        private System.Windows.Forms.LinkLabel lblCheckForUpdates;
    }
}
