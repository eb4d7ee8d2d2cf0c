namespace prironor.Client.Reports.UserControls
{
    partial class ReportSpyUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            this.tbProvider = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblProvider = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbSelectStmt = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblTimeout = new prironor.Shared.CustomControls.MtLabelTitle();
            this.scTimeout = new prironor.Shared.CustomControls.MtSpinControl();
            this.gvSqlParameters = new prironor.Shared.CustomControls.MtGrid();
            this.lblSqlParameters = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblReportParameters = new prironor.Shared.CustomControls.MtLabelTitle();
            this.gvReportParameters = new prironor.Shared.CustomControls.MtGrid();
            ((System.ComponentModel.ISupportInitialize)(this.tbProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectStmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParameters.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSqlParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportParameters.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // tbProvider
            // 
            this.tbProvider.BackColor = System.Drawing.SystemColors.Info;
            this.tbProvider.Disabled = false;
            this.tbProvider.IsReadOnly = true;
            this.tbProvider.IsReadOnlyMt = true;
            this.tbProvider.Location = new System.Drawing.Point(67, 3);
            this.tbProvider.MaxLength = 100;
            this.tbProvider.Name = "tbProvider";
            this.tbProvider.ShowNullText = true;
            this.tbProvider.Size = new System.Drawing.Size(289, 20);
            this.tbProvider.TabIndex = 0;
            this.tbProvider.ToolTipText = null;
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = false;
            this.lblProvider.Location = new System.Drawing.Point(3, 3);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(58, 18);
            this.lblProvider.TabIndex = 1;
            this.lblProvider.Text = "Provider";
            this.lblProvider.ThemeName = "ControlDefault";
            this.lblProvider.ToolTipText = null;
            // 
            // tbSelectStmt
            // 
            this.tbSelectStmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSelectStmt.BackColor = System.Drawing.SystemColors.Info;
            this.tbSelectStmt.Disabled = false;
            this.tbSelectStmt.IsReadOnly = true;
            this.tbSelectStmt.IsReadOnlyMt = true;
            this.tbSelectStmt.Location = new System.Drawing.Point(3, 29);
            this.tbSelectStmt.MaxLength = 100;
            this.tbSelectStmt.Multiline = true;
            this.tbSelectStmt.Name = "tbSelectStmt";
            this.tbSelectStmt.ShowNullText = true;
            this.tbSelectStmt.Size = new System.Drawing.Size(608, 427);
            this.tbSelectStmt.TabIndex = 2;
            this.tbSelectStmt.ToolTipText = null;
            this.tbSelectStmt.WordWrap = false;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = false;
            this.lblTimeout.Location = new System.Drawing.Point(367, 3);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(58, 18);
            this.lblTimeout.TabIndex = 4;
            this.lblTimeout.Text = "Timeout";
            this.lblTimeout.ThemeName = "ControlDefault";
            this.lblTimeout.ToolTipText = null;
            // 
            // scTimeout
            // 
            this.scTimeout.AutoSize = false;
            this.scTimeout.BackColor = System.Drawing.SystemColors.Info;
            this.scTimeout.Disabled = false;
            this.scTimeout.Location = new System.Drawing.Point(431, 3);
            this.scTimeout.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scTimeout.Name = "scTimeout";
            this.scTimeout.ReadOnly = true;
            this.scTimeout.ShowUpDownButtons = false;
            this.scTimeout.Size = new System.Drawing.Size(100, 20);
            this.scTimeout.TabIndex = 1;
            this.scTimeout.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scTimeout.ToolTipText = null;
            // 
            // gvSqlParameters
            // 
            this.gvSqlParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvSqlParameters.Location = new System.Drawing.Point(616, 319);
            // 
            // 
            // 
            this.gvSqlParameters.MasterTemplate.AllowAddNewRow = false;
            this.gvSqlParameters.MasterTemplate.AllowCellContextMenu = false;
            this.gvSqlParameters.MasterTemplate.AllowColumnChooser = false;
            this.gvSqlParameters.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvSqlParameters.MasterTemplate.AllowDeleteRow = false;
            this.gvSqlParameters.MasterTemplate.AllowDragToGroup = false;
            this.gvSqlParameters.MasterTemplate.AllowEditRow = false;
            this.gvSqlParameters.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvSqlParameters.MasterTemplate.AutoGenerateColumns = false;
            this.gvSqlParameters.MasterTemplate.ShowFilteringRow = false;
            this.gvSqlParameters.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSqlParameters.Name = "gvSqlParameters";
            this.gvSqlParameters.ReadOnly = true;
            this.gvSqlParameters.ShowGroupPanel = false;
            this.gvSqlParameters.Size = new System.Drawing.Size(308, 137);
            this.gvSqlParameters.TabIndex = 4;
            this.gvSqlParameters.ThemeName = "ControlDefault";
            // 
            // lblSqlParameters
            // 
            this.lblSqlParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSqlParameters.AutoSize = false;
            this.lblSqlParameters.Location = new System.Drawing.Point(617, 296);
            this.lblSqlParameters.Name = "lblSqlParameters";
            this.lblSqlParameters.Size = new System.Drawing.Size(100, 18);
            this.lblSqlParameters.TabIndex = 7;
            this.lblSqlParameters.Text = "SQL Parameters";
            this.lblSqlParameters.ThemeName = "ControlDefault";
            this.lblSqlParameters.ToolTipText = null;
            // 
            // lblReportParameters
            // 
            this.lblReportParameters.AutoSize = false;
            this.lblReportParameters.Location = new System.Drawing.Point(617, 29);
            this.lblReportParameters.Name = "lblReportParameters";
            this.lblReportParameters.Size = new System.Drawing.Size(138, 18);
            this.lblReportParameters.TabIndex = 8;
            this.lblReportParameters.Text = "Report Parameters";
            this.lblReportParameters.ThemeName = "ControlDefault";
            this.lblReportParameters.ToolTipText = null;
            // 
            // gvReportParameters
            // 
            this.gvReportParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvReportParameters.Location = new System.Drawing.Point(617, 53);
            // 
            // 
            // 
            this.gvReportParameters.MasterTemplate.AllowAddNewRow = false;
            this.gvReportParameters.MasterTemplate.AllowCellContextMenu = false;
            this.gvReportParameters.MasterTemplate.AllowColumnChooser = false;
            this.gvReportParameters.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvReportParameters.MasterTemplate.AllowDeleteRow = false;
            this.gvReportParameters.MasterTemplate.AllowDragToGroup = false;
            this.gvReportParameters.MasterTemplate.AllowEditRow = false;
            this.gvReportParameters.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvReportParameters.MasterTemplate.AutoGenerateColumns = false;
            this.gvReportParameters.MasterTemplate.ShowFilteringRow = false;
            this.gvReportParameters.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvReportParameters.Name = "gvReportParameters";
            this.gvReportParameters.ReadOnly = true;
            this.gvReportParameters.ShowGroupPanel = false;
            this.gvReportParameters.Size = new System.Drawing.Size(308, 237);
            this.gvReportParameters.TabIndex = 3;
            this.gvReportParameters.ThemeName = "ControlDefault";
            // 
            // ReportSpyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvReportParameters);
            this.Controls.Add(this.lblReportParameters);
            this.Controls.Add(this.lblSqlParameters);
            this.Controls.Add(this.gvSqlParameters);
            this.Controls.Add(this.scTimeout);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.tbSelectStmt);
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.tbProvider);
            this.Name = "ReportSpyUserControl";
            this.Size = new System.Drawing.Size(927, 459);
            ((System.ComponentModel.ISupportInitialize)(this.tbProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectStmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParameters.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSqlParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSqlParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportParameters.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportParameters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtTextBoxControl tbProvider;
        private Shared.CustomControls.MtLabelTitle lblProvider;
        private Shared.CustomControls.MtTextBoxControl tbSelectStmt;
        private Shared.CustomControls.MtLabelTitle lblTimeout;
        private Shared.CustomControls.MtSpinControl scTimeout;
        private Shared.CustomControls.MtGrid gvSqlParameters;
        private Shared.CustomControls.MtLabelTitle lblSqlParameters;
        private Shared.CustomControls.MtLabelTitle lblReportParameters;
        private Shared.CustomControls.MtGrid gvReportParameters;
    }
}
