namespace prironor.Client.Common.UserControls.Import
{
    partial class ImportResultsUserControl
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnBack = new prironor.Shared.CustomControls.MtButton();
            this.btnImport = new prironor.Shared.CustomControls.MtButton();
            this.tbMapFileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblMapFile = new prironor.Shared.CustomControls.MtLabel();
            this.tbStartRow = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblStart = new prironor.Shared.CustomControls.MtLabel();
            this.tbDataType = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDataType = new prironor.Shared.CustomControls.MtLabel();
            this.tbRecordCount = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDelimiter = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDelimiter = new prironor.Shared.CustomControls.MtLabel();
            this.lblRows = new prironor.Shared.CustomControls.MtLabel();
            this.lblFileName = new prironor.Shared.CustomControls.MtLabel();
            this.ImportProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.lblSettings = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMapFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMapFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.CausesValidation = false;
            this.btnBack.Disabled = false;
            this.btnBack.Hidden = false;
            this.btnBack.Location = new System.Drawing.Point(3, 369);
            this.btnBack.Name = "btnBack";
            this.btnBack.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnBack.Size = new System.Drawing.Size(110, 24);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Back";
            this.btnBack.ThemeName = "ControlDefault";
            this.btnBack.ToolTipText = "";
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.CausesValidation = false;
            this.btnImport.Disabled = false;
            this.btnImport.Hidden = false;
            this.btnImport.Location = new System.Drawing.Point(533, 369);
            this.btnImport.Name = "btnImport";
            this.btnImport.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnImport.Size = new System.Drawing.Size(110, 24);
            this.btnImport.TabIndex = 8;
            this.btnImport.Text = "Begin Import";
            this.btnImport.ThemeName = "ControlDefault";
            this.btnImport.ToolTipText = "";
            // 
            // tbMapFileName
            // 
            this.tbMapFileName.BackColor = System.Drawing.SystemColors.Info;
            this.tbMapFileName.Disabled = false;
            this.tbMapFileName.IsReadOnly = true;
            this.tbMapFileName.IsReadOnlyMt = true;
            this.tbMapFileName.Location = new System.Drawing.Point(97, 79);
            this.tbMapFileName.MaxLength = 100;
            this.tbMapFileName.Name = "tbMapFileName";
            this.tbMapFileName.ShowNullText = true;
            this.tbMapFileName.Size = new System.Drawing.Size(220, 20);
            this.tbMapFileName.TabIndex = 21;
            this.tbMapFileName.ToolTipText = null;
            // 
            // lblMapFile
            // 
            this.lblMapFile.AutoSize = false;
            this.lblMapFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMapFile.Location = new System.Drawing.Point(8, 80);
            this.lblMapFile.Name = "lblMapFile";
            this.lblMapFile.Size = new System.Drawing.Size(83, 20);
            this.lblMapFile.TabIndex = 20;
            this.lblMapFile.Text = "Map File";
            this.lblMapFile.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMapFile.ThemeName = "ControlDefault";
            this.lblMapFile.ToolTipText = null;
            // 
            // tbStartRow
            // 
            this.tbStartRow.BackColor = System.Drawing.SystemColors.Info;
            this.tbStartRow.Disabled = false;
            this.tbStartRow.IsReadOnly = true;
            this.tbStartRow.IsReadOnlyMt = true;
            this.tbStartRow.Location = new System.Drawing.Point(182, 158);
            this.tbStartRow.MaxLength = 100;
            this.tbStartRow.Name = "tbStartRow";
            this.tbStartRow.ShowNullText = true;
            this.tbStartRow.Size = new System.Drawing.Size(45, 20);
            this.tbStartRow.TabIndex = 19;
            this.tbStartRow.ToolTipText = null;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = false;
            this.lblStart.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStart.Location = new System.Drawing.Point(63, 158);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(113, 20);
            this.lblStart.TabIndex = 18;
            this.lblStart.Text = "Start With";
            this.lblStart.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStart.ThemeName = "ControlDefault";
            this.lblStart.ToolTipText = null;
            // 
            // tbDataType
            // 
            this.tbDataType.BackColor = System.Drawing.SystemColors.Info;
            this.tbDataType.Disabled = false;
            this.tbDataType.IsReadOnly = true;
            this.tbDataType.IsReadOnlyMt = true;
            this.tbDataType.Location = new System.Drawing.Point(97, 27);
            this.tbDataType.MaxLength = 100;
            this.tbDataType.Name = "tbDataType";
            this.tbDataType.ShowNullText = true;
            this.tbDataType.Size = new System.Drawing.Size(220, 20);
            this.tbDataType.TabIndex = 17;
            this.tbDataType.ToolTipText = null;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = false;
            this.lblDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDataType.Location = new System.Drawing.Point(8, 27);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(83, 20);
            this.lblDataType.TabIndex = 16;
            this.lblDataType.Text = "Data Type";
            this.lblDataType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDataType.ThemeName = "ControlDefault";
            this.lblDataType.ToolTipText = null;
            // 
            // tbRecordCount
            // 
            this.tbRecordCount.BackColor = System.Drawing.SystemColors.Info;
            this.tbRecordCount.Disabled = false;
            this.tbRecordCount.IsReadOnly = true;
            this.tbRecordCount.IsReadOnlyMt = true;
            this.tbRecordCount.Location = new System.Drawing.Point(97, 132);
            this.tbRecordCount.MaxLength = 100;
            this.tbRecordCount.Name = "tbRecordCount";
            this.tbRecordCount.ShowNullText = true;
            this.tbRecordCount.Size = new System.Drawing.Size(130, 20);
            this.tbRecordCount.TabIndex = 15;
            this.tbRecordCount.ToolTipText = null;
            // 
            // tbDelimiter
            // 
            this.tbDelimiter.BackColor = System.Drawing.SystemColors.Info;
            this.tbDelimiter.Disabled = false;
            this.tbDelimiter.IsReadOnly = true;
            this.tbDelimiter.IsReadOnlyMt = true;
            this.tbDelimiter.Location = new System.Drawing.Point(97, 105);
            this.tbDelimiter.MaxLength = 100;
            this.tbDelimiter.Name = "tbDelimiter";
            this.tbDelimiter.ShowNullText = true;
            this.tbDelimiter.Size = new System.Drawing.Size(75, 20);
            this.tbDelimiter.TabIndex = 14;
            this.tbDelimiter.ToolTipText = null;
            // 
            // tbFileName
            // 
            this.tbFileName.BackColor = System.Drawing.SystemColors.Info;
            this.tbFileName.Disabled = false;
            this.tbFileName.IsReadOnly = true;
            this.tbFileName.IsReadOnlyMt = true;
            this.tbFileName.Location = new System.Drawing.Point(97, 53);
            this.tbFileName.MaxLength = 100;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ShowNullText = true;
            this.tbFileName.Size = new System.Drawing.Size(220, 20);
            this.tbFileName.TabIndex = 13;
            this.tbFileName.ToolTipText = null;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = false;
            this.lblDelimiter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDelimiter.Location = new System.Drawing.Point(8, 106);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(83, 20);
            this.lblDelimiter.TabIndex = 12;
            this.lblDelimiter.Text = "Delimiter";
            this.lblDelimiter.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelimiter.ThemeName = "ControlDefault";
            this.lblDelimiter.ToolTipText = null;
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = false;
            this.lblRows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRows.Location = new System.Drawing.Point(8, 132);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(83, 20);
            this.lblRows.TabIndex = 11;
            this.lblRows.Text = "Records";
            this.lblRows.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRows.ThemeName = "ControlDefault";
            this.lblRows.ToolTipText = null;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = false;
            this.lblFileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFileName.Location = new System.Drawing.Point(8, 54);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(83, 20);
            this.lblFileName.TabIndex = 10;
            this.lblFileName.Text = "File Name";
            this.lblFileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFileName.ThemeName = "ControlDefault";
            this.lblFileName.ToolTipText = null;
            // 
            // ImportProgressBar
            // 
            this.ImportProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportProgressBar.Location = new System.Drawing.Point(3, 329);
            this.ImportProgressBar.Maximum = 110;
            this.ImportProgressBar.Name = "ImportProgressBar";
            this.ImportProgressBar.Size = new System.Drawing.Size(640, 24);
            this.ImportProgressBar.TabIndex = 11;
            this.ImportProgressBar.Text = "Ready...";
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = false;
            this.lblSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.Location = new System.Drawing.Point(3, 3);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(206, 18);
            this.lblSettings.TabIndex = 22;
            this.lblSettings.Text = "Import Settings";
            this.lblSettings.ThemeName = "ControlDefault";
            this.lblSettings.ToolTipText = null;
            // 
            // ImportResultsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.tbMapFileName);
            this.Controls.Add(this.ImportProgressBar);
            this.Controls.Add(this.lblMapFile);
            this.Controls.Add(this.tbStartRow);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.tbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.tbRecordCount);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.tbDelimiter);
            this.Controls.Add(this.lblDelimiter);
            this.Controls.Add(this.tbFileName);
            this.Name = "ImportResultsUserControl";
            this.Size = new System.Drawing.Size(646, 396);
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMapFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMapFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRecordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtButton btnBack;
        private prironor.Shared.CustomControls.MtButton btnImport;
        private prironor.Shared.CustomControls.MtTextBoxControl tbRecordCount;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDelimiter;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFileName;
        private prironor.Shared.CustomControls.MtLabel lblDelimiter;
        private prironor.Shared.CustomControls.MtLabel lblRows;
        private prironor.Shared.CustomControls.MtLabel lblFileName;
        private prironor.Shared.CustomControls.MtLabel lblDataType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDataType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbStartRow;
        private prironor.Shared.CustomControls.MtLabel lblStart;
        public Telerik.WinControls.UI.RadProgressBar ImportProgressBar;
        private prironor.Shared.CustomControls.MtTextBoxControl tbMapFileName;
        private prironor.Shared.CustomControls.MtLabel lblMapFile;
        private prironor.Shared.CustomControls.MtLabelTitle lblSettings;
    }
}
