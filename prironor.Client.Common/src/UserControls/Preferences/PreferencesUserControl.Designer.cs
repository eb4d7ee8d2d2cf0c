namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferencesUserControl
    {
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.UI.RadTreeView tvPreferences;
        private prironor.Shared.CustomControls.MtLabelTitle lblNodeDescription;
        private prironor.Shared.CustomControls.MtLabelTitle lblNodeName;
        private prironor.Shared.CustomControls.MtLabelTitle lblCurrentSetting;
        private prironor.Shared.CustomControls.MtLabelTitle lblSecurityNotice;
        private prironor.Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;
        private System.Windows.Forms.Panel pnlDataEntry;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tvPreferences = new Telerik.WinControls.UI.RadTreeView();
            this.lblNodeName = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblNodeDescription = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblCurrentSetting = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblSecurityNotice = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            this.pnlDataEntry = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tvPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecurityNotice)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvPreferences
            // 
            this.tvPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvPreferences.Location = new System.Drawing.Point(8, 8);
            this.tvPreferences.Name = "tvPreferences";
            this.mtTableLayoutPanel1.SetRowSpan(this.tvPreferences, 5);
            this.tvPreferences.Size = new System.Drawing.Size(254, 486);
            this.tvPreferences.SpacingBetweenNodes = -1;
            this.tvPreferences.TabIndex = 0;
            // 
            // lblNodeName
            // 
            this.lblNodeName.AutoSize = false;
            this.lblNodeName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNodeName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNodeName.Location = new System.Drawing.Point(268, 8);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(470, 29);
            this.lblNodeName.TabIndex = 2;
            this.lblNodeName.Text = "Name";
            this.lblNodeName.ThemeName = "ControlDefault";
            this.lblNodeName.ToolTipText = null;
            // 
            // lblNodeDescription
            // 
            this.lblNodeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNodeDescription.AutoSize = false;
            this.lblNodeDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNodeDescription.Location = new System.Drawing.Point(268, 43);
            this.lblNodeDescription.Name = "lblNodeDescription";
            this.lblNodeDescription.Size = new System.Drawing.Size(464, 91);
            this.lblNodeDescription.TabIndex = 1;
            this.lblNodeDescription.Text = "Description";
            this.lblNodeDescription.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNodeDescription.ThemeName = "ControlDefault";
            this.lblNodeDescription.ToolTipText = null;
            // 
            // lblCurrentSetting
            // 
            this.lblCurrentSetting.AutoSize = false;
            this.lblCurrentSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCurrentSetting.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSetting.Location = new System.Drawing.Point(268, 184);
            this.lblCurrentSetting.Name = "lblCurrentSetting";
            this.lblCurrentSetting.Size = new System.Drawing.Size(470, 14);
            this.lblCurrentSetting.TabIndex = 4;
            this.lblCurrentSetting.Text = "Current Setting";
            this.lblCurrentSetting.ThemeName = "ControlDefault";
            this.lblCurrentSetting.ToolTipText = null;
            this.lblCurrentSetting.Visible = false;
            // 
            // lblSecurityNotice
            // 
            this.lblSecurityNotice.AutoSize = false;
            this.lblSecurityNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityNotice.ForeColor = System.Drawing.Color.Red;
            this.lblSecurityNotice.Location = new System.Drawing.Point(268, 140);
            this.lblSecurityNotice.Name = "lblSecurityNotice";
            this.lblSecurityNotice.Size = new System.Drawing.Size(470, 38);
            this.lblSecurityNotice.TabIndex = 5;
            this.lblSecurityNotice.Text = "Security";
            this.lblSecurityNotice.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSecurityNotice.ThemeName = "ControlDefault";
            this.lblSecurityNotice.ToolTipText = null;
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.mtTableLayoutPanel1.ColumnCount = 2;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mtTableLayoutPanel1.Controls.Add(this.lblNodeDescription, 1, 1);
            this.mtTableLayoutPanel1.Controls.Add(this.lblNodeName, 1, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.lblCurrentSetting, 1, 3);
            this.mtTableLayoutPanel1.Controls.Add(this.lblSecurityNotice, 1, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.pnlDataEntry, 1, 4);
            this.mtTableLayoutPanel1.Controls.Add(this.tvPreferences, 0, 0);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 5;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(746, 502);
            this.mtTableLayoutPanel1.TabIndex = 7;
            // 
            // pnlDataEntry
            // 
            this.pnlDataEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataEntry.Location = new System.Drawing.Point(268, 204);
            this.pnlDataEntry.Name = "pnlDataEntry";
            this.pnlDataEntry.Size = new System.Drawing.Size(470, 290);
            this.pnlDataEntry.TabIndex = 6;
            // 
            // PreferencesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Name = "PreferencesUserControl";
            this.Size = new System.Drawing.Size(746, 505);
            ((System.ComponentModel.ISupportInitialize)(this.tvPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecurityNotice)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
