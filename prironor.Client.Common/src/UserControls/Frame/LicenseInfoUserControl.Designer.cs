namespace prironor.Client.Common.UserControls.Frame
{
    partial class LicenseInfoUserControl : global::prironor.Shared.Base.MtUserControlBase
    {
        

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;

        #region Component Designer generated code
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
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            lblReset = new System.Windows.Forms.LinkLabel();
            lblLicenseStatus = new prironor.Shared.CustomControls.MtLabel();
            lblLicenseeName = new prironor.Shared.CustomControls.MtLabel();
            lblLicenseNumber = new prironor.Shared.CustomControls.MtLabel();
            tbLicenseStatus = new prironor.Shared.CustomControls.MtTextBoxControl();
            tbLicenseNumber = new prironor.Shared.CustomControls.MtTextBoxControl();
            tbLicensee = new prironor.Shared.CustomControls.MtTextBoxControl();
            lblValidThru = new prironor.Shared.CustomControls.MtLabel();
            lblSeats = new prironor.Shared.CustomControls.MtLabel();
            lblCurrentUser = new prironor.Shared.CustomControls.MtLabel();
            lblFolderName = new prironor.Shared.CustomControls.MtLabel();
            lblDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            tbCurrentUser = new prironor.Shared.CustomControls.MtTextBoxControl();
            tbDatabaseName = new prironor.Shared.CustomControls.MtTextBoxControl();
            tbDatabaseFolder = new prironor.Shared.CustomControls.MtTextBoxControl();
            lblCopyright = new prironor.Shared.CustomControls.MtLabelTitle();
            tbSeats = new prironor.Shared.CustomControls.MtTextBoxControl();
            tbExpiryDate = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)lblLicenseStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLicenseeName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblLicenseNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLicenseStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLicenseNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLicensee).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblValidThru).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblSeats).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblCurrentUser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblFolderName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblDatabaseName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbCurrentUser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbDatabaseName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbDatabaseFolder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyright).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbSeats).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbExpiryDate).BeginInit();
            SuspendLayout();
            // 
            // lblReset
            // 
            lblReset.AutoSize = true;
            lblReset.Location = new System.Drawing.Point(287, 20);
            lblReset.Name = "lblReset";
            lblReset.Size = new System.Drawing.Size(35, 13);
            lblReset.TabIndex = 21;
            lblReset.TabStop = true;
            lblReset.Text = "Reset";
            toolTip1.SetToolTip(lblReset, "Remove the license immediately.");
            // 
            // lblLicenseStatus
            // 
            lblLicenseStatus.AutoSize = false;
            lblLicenseStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLicenseStatus.Location = new System.Drawing.Point(5, 16);
            lblLicenseStatus.Name = "lblLicenseStatus";
            lblLicenseStatus.Size = new System.Drawing.Size(133, 20);
            lblLicenseStatus.TabIndex = 0;
            lblLicenseStatus.Text = "License Status";
            lblLicenseStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLicenseStatus.ThemeName = "ControlDefault";
            lblLicenseStatus.ToolTipText = null;
            // 
            // lblLicenseeName
            // 
            lblLicenseeName.AutoSize = false;
            lblLicenseeName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLicenseeName.Location = new System.Drawing.Point(5, 42);
            lblLicenseeName.Name = "lblLicenseeName";
            lblLicenseeName.Size = new System.Drawing.Size(133, 20);
            lblLicenseeName.TabIndex = 1;
            lblLicenseeName.Text = "Licensee Name";
            lblLicenseeName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLicenseeName.ThemeName = "ControlDefault";
            lblLicenseeName.ToolTipText = null;
            // 
            // lblLicenseNumber
            // 
            lblLicenseNumber.AutoSize = false;
            lblLicenseNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLicenseNumber.Location = new System.Drawing.Point(5, 68);
            lblLicenseNumber.Name = "lblLicenseNumber";
            lblLicenseNumber.Size = new System.Drawing.Size(133, 20);
            lblLicenseNumber.TabIndex = 2;
            lblLicenseNumber.Text = "License Number";
            lblLicenseNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblLicenseNumber.ThemeName = "ControlDefault";
            lblLicenseNumber.ToolTipText = null;
            // 
            // tbLicenseStatus
            // 
            tbLicenseStatus.BackColor = System.Drawing.SystemColors.Info;
            tbLicenseStatus.Disabled = false;
            tbLicenseStatus.IsReadOnly = true;
            tbLicenseStatus.IsReadOnlyMt = true;
            tbLicenseStatus.Location = new System.Drawing.Point(144, 16);
            tbLicenseStatus.MaxLength = 100;
            tbLicenseStatus.Name = "tbLicenseStatus";
            tbLicenseStatus.ShowNullText = true;
            tbLicenseStatus.Size = new System.Drawing.Size(143, 20);
            tbLicenseStatus.TabIndex = 3;
            tbLicenseStatus.ToolTipText = null;
            // 
            // tbLicenseNumber
            // 
            tbLicenseNumber.BackColor = System.Drawing.SystemColors.Info;
            tbLicenseNumber.Disabled = false;
            tbLicenseNumber.IsReadOnly = true;
            tbLicenseNumber.IsReadOnlyMt = true;
            tbLicenseNumber.Location = new System.Drawing.Point(144, 68);
            tbLicenseNumber.MaxLength = 100;
            tbLicenseNumber.Name = "tbLicenseNumber";
            tbLicenseNumber.ShowNullText = true;
            tbLicenseNumber.Size = new System.Drawing.Size(341, 20);
            tbLicenseNumber.TabIndex = 5;
            tbLicenseNumber.ToolTipText = null;
            // 
            // tbLicensee
            // 
            tbLicensee.BackColor = System.Drawing.SystemColors.Info;
            tbLicensee.Disabled = false;
            tbLicensee.IsReadOnly = true;
            tbLicensee.IsReadOnlyMt = true;
            tbLicensee.Location = new System.Drawing.Point(144, 42);
            tbLicensee.MaxLength = 100;
            tbLicensee.Name = "tbLicensee";
            tbLicensee.ShowNullText = true;
            tbLicensee.Size = new System.Drawing.Size(341, 20);
            tbLicensee.TabIndex = 6;
            tbLicensee.ToolTipText = null;
            // 
            // lblValidThru
            // 
            lblValidThru.AutoSize = false;
            lblValidThru.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblValidThru.Location = new System.Drawing.Point(5, 94);
            lblValidThru.Name = "lblValidThru";
            lblValidThru.Size = new System.Drawing.Size(133, 20);
            lblValidThru.TabIndex = 7;
            lblValidThru.Text = "Valid Through";
            lblValidThru.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblValidThru.ThemeName = "ControlDefault";
            lblValidThru.ToolTipText = null;
            // 
            // lblSeats
            // 
            lblSeats.AutoSize = false;
            lblSeats.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblSeats.Location = new System.Drawing.Point(5, 120);
            lblSeats.Name = "lblSeats";
            lblSeats.Size = new System.Drawing.Size(133, 20);
            lblSeats.TabIndex = 9;
            lblSeats.Text = "Max Users (Seats)";
            lblSeats.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblSeats.ThemeName = "ControlDefault";
            lblSeats.ToolTipText = null;
            // 
            // lblCurrentUser
            // 
            lblCurrentUser.AutoSize = false;
            lblCurrentUser.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblCurrentUser.Location = new System.Drawing.Point(4, 146);
            lblCurrentUser.Name = "lblCurrentUser";
            lblCurrentUser.Size = new System.Drawing.Size(133, 20);
            lblCurrentUser.TabIndex = 10;
            lblCurrentUser.Text = "Current User";
            lblCurrentUser.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblCurrentUser.ThemeName = "ControlDefault";
            lblCurrentUser.ToolTipText = null;
            // 
            // lblFolderName
            // 
            lblFolderName.AutoSize = false;
            lblFolderName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblFolderName.Location = new System.Drawing.Point(5, 198);
            lblFolderName.Name = "lblFolderName";
            lblFolderName.Size = new System.Drawing.Size(133, 20);
            lblFolderName.TabIndex = 11;
            lblFolderName.Text = "Database Folder";
            lblFolderName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblFolderName.ThemeName = "ControlDefault";
            lblFolderName.ToolTipText = null;
            // 
            // lblDatabaseName
            // 
            lblDatabaseName.AutoSize = false;
            lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDatabaseName.Location = new System.Drawing.Point(5, 172);
            lblDatabaseName.Name = "lblDatabaseName";
            lblDatabaseName.Size = new System.Drawing.Size(133, 20);
            lblDatabaseName.TabIndex = 12;
            lblDatabaseName.Text = "Database Name";
            lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblDatabaseName.ThemeName = "ControlDefault";
            lblDatabaseName.ToolTipText = null;
            // 
            // tbCurrentUser
            // 
            tbCurrentUser.BackColor = System.Drawing.SystemColors.Info;
            tbCurrentUser.Disabled = false;
            tbCurrentUser.IsReadOnly = true;
            tbCurrentUser.IsReadOnlyMt = true;
            tbCurrentUser.Location = new System.Drawing.Point(144, 146);
            tbCurrentUser.MaxLength = 100;
            tbCurrentUser.Name = "tbCurrentUser";
            tbCurrentUser.ShowNullText = true;
            tbCurrentUser.Size = new System.Drawing.Size(142, 20);
            tbCurrentUser.TabIndex = 14;
            tbCurrentUser.ToolTipText = null;
            // 
            // tbDatabaseName
            // 
            tbDatabaseName.BackColor = System.Drawing.SystemColors.Info;
            tbDatabaseName.Disabled = false;
            tbDatabaseName.IsReadOnly = true;
            tbDatabaseName.IsReadOnlyMt = true;
            tbDatabaseName.Location = new System.Drawing.Point(144, 172);
            tbDatabaseName.MaxLength = 100;
            tbDatabaseName.Name = "tbDatabaseName";
            tbDatabaseName.ShowNullText = true;
            tbDatabaseName.Size = new System.Drawing.Size(232, 20);
            tbDatabaseName.TabIndex = 15;
            tbDatabaseName.ToolTipText = null;
            // 
            // tbDatabaseFolder
            // 
            tbDatabaseFolder.BackColor = System.Drawing.SystemColors.Info;
            tbDatabaseFolder.Disabled = false;
            tbDatabaseFolder.IsReadOnly = true;
            tbDatabaseFolder.IsReadOnlyMt = true;
            tbDatabaseFolder.Location = new System.Drawing.Point(144, 198);
            tbDatabaseFolder.MaxLength = 100;
            tbDatabaseFolder.Name = "tbDatabaseFolder";
            tbDatabaseFolder.ShowNullText = true;
            tbDatabaseFolder.Size = new System.Drawing.Size(341, 20);
            tbDatabaseFolder.TabIndex = 16;
            tbDatabaseFolder.ToolTipText = null;
            // 
            // lblCopyright
            // 
            lblCopyright.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCopyright.AutoSize = false;
            lblCopyright.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCopyright.Location = new System.Drawing.Point(4, 238);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(481, 67);
            lblCopyright.TabIndex = 17;
            lblCopyright.Text = "blah\r\nblah\r\nblah";
            lblCopyright.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            lblCopyright.ThemeName = "ControlDefault";
            lblCopyright.ToolTipText = null;
            // 
            // tbSeats
            // 
            tbSeats.BackColor = System.Drawing.SystemColors.Info;
            tbSeats.Disabled = false;
            tbSeats.IsReadOnly = true;
            tbSeats.IsReadOnlyMt = true;
            tbSeats.Location = new System.Drawing.Point(144, 120);
            tbSeats.MaxLength = 100;
            tbSeats.Name = "tbSeats";
            tbSeats.ShowNullText = true;
            tbSeats.Size = new System.Drawing.Size(44, 20);
            tbSeats.TabIndex = 19;
            tbSeats.ToolTipText = null;
            // 
            // tbExpiryDate
            // 
            tbExpiryDate.BackColor = System.Drawing.SystemColors.Info;
            tbExpiryDate.Disabled = false;
            tbExpiryDate.IsReadOnly = true;
            tbExpiryDate.IsReadOnlyMt = true;
            tbExpiryDate.Location = new System.Drawing.Point(144, 94);
            tbExpiryDate.MaxLength = 100;
            tbExpiryDate.Name = "tbExpiryDate";
            tbExpiryDate.ShowNullText = true;
            tbExpiryDate.Size = new System.Drawing.Size(87, 20);
            tbExpiryDate.TabIndex = 20;
            tbExpiryDate.ToolTipText = null;
            // 
            // LicenseInfoUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblReset);
            Controls.Add(tbExpiryDate);
            Controls.Add(tbSeats);
            Controls.Add(lblCopyright);
            Controls.Add(tbDatabaseFolder);
            Controls.Add(tbDatabaseName);
            Controls.Add(tbCurrentUser);
            Controls.Add(lblDatabaseName);
            Controls.Add(lblCurrentUser);
            Controls.Add(lblFolderName);
            Controls.Add(lblSeats);
            Controls.Add(lblValidThru);
            Controls.Add(tbLicensee);
            Controls.Add(tbLicenseNumber);
            Controls.Add(tbLicenseStatus);
            Controls.Add(lblLicenseeName);
            Controls.Add(lblLicenseNumber);
            Controls.Add(lblLicenseStatus);
            Name = "LicenseInfoUserControl";
            Size = new System.Drawing.Size(488, 308);
            ((System.ComponentModel.ISupportInitialize)lblLicenseStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLicenseeName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblLicenseNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLicenseStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLicenseNumber).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbLicensee).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblValidThru).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblSeats).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblCurrentUser).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblFolderName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblDatabaseName).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbCurrentUser).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbDatabaseName).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbDatabaseFolder).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyright).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbSeats).EndInit();
            ((System.ComponentModel.ISupportInitialize)tbExpiryDate).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private prironor.Shared.CustomControls.MtLabel lblLicenseStatus;
        private prironor.Shared.CustomControls.MtLabel lblLicenseeName;
        private prironor.Shared.CustomControls.MtLabel lblLicenseNumber;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLicenseStatus;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLicenseNumber;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLicensee;
        private prironor.Shared.CustomControls.MtLabel lblValidThru;
        private prironor.Shared.CustomControls.MtLabel lblSeats;
        private prironor.Shared.CustomControls.MtLabel lblCurrentUser;
        private prironor.Shared.CustomControls.MtLabel lblFolderName;
        private prironor.Shared.CustomControls.MtLabel lblDatabaseName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCurrentUser;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDatabaseName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDatabaseFolder;
        private prironor.Shared.CustomControls.MtLabelTitle lblCopyright;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSeats;
        private prironor.Shared.CustomControls.MtTextBoxControl tbExpiryDate;
        private System.Windows.Forms.LinkLabel lblReset;
    }
}
