namespace prironor.DatabaseToolkit.UserControls
{
    partial class RestoreDatabaseUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreDatabaseUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnRun = new prironor.Shared.CustomControls.MtButton();
            this.pbResultImage = new prironor.Shared.CustomControls.MtImageButton();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            this.pbBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbRestoreFrom = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbNewDatabaseName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblRestoreFrom = new prironor.Shared.CustomControls.MtLabel();
            this.lblNewDatabaseName = new prironor.Shared.CustomControls.MtLabel();
            this.btnUpgrade = new prironor.Shared.CustomControls.MtButton();
            this.lblUpgradeMessage = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRestoreFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpgradeMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(3, 34);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(609, 49);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInfo.ThemeName = "ControlDefault";
            this.lblInfo.ToolTipText = null;
            // 
            // btnRun
            // 
            this.btnRun.CausesValidation = false;
            this.btnRun.Disabled = false;
            this.btnRun.Hidden = false;
            this.btnRun.Location = new System.Drawing.Point(141, 158);
            this.btnRun.Name = "btnRun";
            this.btnRun.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnRun.Size = new System.Drawing.Size(110, 24);
            this.btnRun.TabIndex = 4;
            this.btnRun.Text = "Restore Now";
            this.btnRun.ThemeName = "ControlDefault";
            this.btnRun.ToolTipText = "";
            // 
            // pbResultImage
            // 
            this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
            this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbResultImage.Location = new System.Drawing.Point(9, 345);
            this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbResultImage.Name = "pbResultImage";
            this.pbResultImage.RootElement.EnableBorderHighlight = false;
            this.pbResultImage.RootElement.EnableFocusBorder = false;
            this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbResultImage.Size = new System.Drawing.Size(29, 29);
            this.pbResultImage.TabIndex = 30;
            this.pbResultImage.ThemeName = "ControlDefault";
            this.pbResultImage.ToolTipText = "";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(175, 25);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "Restore Database";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblResultMessage
            // 
            this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResultMessage.AutoSize = false;
            this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblResultMessage.Location = new System.Drawing.Point(46, 342);
            this.lblResultMessage.Name = "lblResultMessage";
            this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
            this.lblResultMessage.TabIndex = 28;
            this.lblResultMessage.Text = "Result Message...";
            this.lblResultMessage.ThemeName = "ControlDefault";
            this.lblResultMessage.ToolTipText = null;
            // 
            // pbBrowse
            // 
            this.pbBrowse.CausesValidation = false;
            this.pbBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowse.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowse.Image")));
            this.pbBrowse.Location = new System.Drawing.Point(566, 87);
            this.pbBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowse.Name = "pbBrowse";
            this.pbBrowse.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.pbBrowse.Size = new System.Drawing.Size(22, 22);
            this.pbBrowse.TabIndex = 1;
            this.pbBrowse.ThemeName = "ControlDefault";
            this.pbBrowse.ToolTipText = "";
            // 
            // tbRestoreFrom
            // 
            this.tbRestoreFrom.CausesValidation = false;
            this.tbRestoreFrom.Disabled = false;
            this.tbRestoreFrom.IsReadOnlyMt = false;
            this.tbRestoreFrom.Location = new System.Drawing.Point(141, 89);
            this.tbRestoreFrom.MaxLength = 250;
            this.tbRestoreFrom.Name = "tbRestoreFrom";
            this.tbRestoreFrom.ShowNullText = true;
            this.tbRestoreFrom.Size = new System.Drawing.Size(422, 20);
            this.tbRestoreFrom.TabIndex = 0;
            this.tbRestoreFrom.ThemeName = "ControlDefault";
            this.tbRestoreFrom.ToolTipText = null;
            // 
            // tbNewDatabaseName
            // 
            this.tbNewDatabaseName.CausesValidation = false;
            this.tbNewDatabaseName.Disabled = false;
            this.tbNewDatabaseName.IsReadOnlyMt = false;
            this.tbNewDatabaseName.Location = new System.Drawing.Point(141, 115);
            this.tbNewDatabaseName.MaxLength = 50;
            this.tbNewDatabaseName.Name = "tbNewDatabaseName";
            this.tbNewDatabaseName.ShowNullText = true;
            this.tbNewDatabaseName.Size = new System.Drawing.Size(171, 20);
            this.tbNewDatabaseName.TabIndex = 2;
            this.tbNewDatabaseName.ThemeName = "ControlDefault";
            this.tbNewDatabaseName.ToolTipText = null;
            // 
            // lblRestoreFrom
            // 
            this.lblRestoreFrom.AutoSize = false;
            this.lblRestoreFrom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRestoreFrom.ForeColor = System.Drawing.Color.Black;
            this.lblRestoreFrom.Location = new System.Drawing.Point(5, 87);
            this.lblRestoreFrom.Name = "lblRestoreFrom";
            this.lblRestoreFrom.Size = new System.Drawing.Size(130, 20);
            this.lblRestoreFrom.TabIndex = 34;
            this.lblRestoreFrom.Text = "Backup File to Restore";
            this.lblRestoreFrom.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRestoreFrom.ThemeName = "ControlDefault";
            this.lblRestoreFrom.ToolTipText = null;
            // 
            // lblNewDatabaseName
            // 
            this.lblNewDatabaseName.AutoSize = false;
            this.lblNewDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNewDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblNewDatabaseName.Location = new System.Drawing.Point(5, 115);
            this.lblNewDatabaseName.Name = "lblNewDatabaseName";
            this.lblNewDatabaseName.Size = new System.Drawing.Size(130, 20);
            this.lblNewDatabaseName.TabIndex = 35;
            this.lblNewDatabaseName.Text = "New Database Name";
            this.lblNewDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewDatabaseName.ThemeName = "ControlDefault";
            this.lblNewDatabaseName.ToolTipText = null;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.CausesValidation = false;
            this.btnUpgrade.Disabled = false;
            this.btnUpgrade.Hidden = false;
            this.btnUpgrade.Location = new System.Drawing.Point(139, 237);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnUpgrade.Size = new System.Drawing.Size(110, 24);
            this.btnUpgrade.TabIndex = 5;
            this.btnUpgrade.Text = "Upgrade Now";
            this.btnUpgrade.ThemeName = "ControlDefault";
            this.btnUpgrade.ToolTipText = "";
            // 
            // lblUpgradeMessage
            // 
            this.lblUpgradeMessage.AutoSize = false;
            this.lblUpgradeMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpgradeMessage.Location = new System.Drawing.Point(3, 203);
            this.lblUpgradeMessage.Name = "lblUpgradeMessage";
            this.lblUpgradeMessage.Size = new System.Drawing.Size(353, 18);
            this.lblUpgradeMessage.TabIndex = 37;
            this.lblUpgradeMessage.Text = "This database needs to be upgraded for use with this software.";
            this.lblUpgradeMessage.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblUpgradeMessage.ThemeName = "ControlDefault";
            this.lblUpgradeMessage.ToolTipText = null;
            // 
            // RestoreDatabaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CausesValidation = false;
            this.Controls.Add(this.tbNewDatabaseName);
            this.Controls.Add(this.lblNewDatabaseName);
            this.Controls.Add(this.lblUpgradeMessage);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.lblRestoreFrom);
            this.Controls.Add(this.tbRestoreFrom);
            this.Controls.Add(this.pbBrowse);
            this.Controls.Add(this.pbResultImage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblResultMessage);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnRun);
            this.Name = "RestoreDatabaseUserControl";
            this.Size = new System.Drawing.Size(635, 380);
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRestoreFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpgradeMessage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtButton btnRun;
        private prironor.Shared.CustomControls.MtLabelTitle lblInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtImageButton pbResultImage;
        private prironor.Shared.CustomControls.MtLabelTitle lblTitle;
        private prironor.Shared.CustomControls.MtLabelTitle lblResultMessage;
        private prironor.Shared.CustomControls.MtImageButtonField pbBrowse;
        private prironor.Shared.CustomControls.MtTextBoxControl tbRestoreFrom;
        private prironor.Shared.CustomControls.MtTextBoxControl tbNewDatabaseName;
        private prironor.Shared.CustomControls.MtLabel lblRestoreFrom;
        private prironor.Shared.CustomControls.MtLabel lblNewDatabaseName;
        private prironor.Shared.CustomControls.MtButton btnUpgrade;
        private prironor.Shared.CustomControls.MtLabelTitle lblUpgradeMessage;
    }
}
