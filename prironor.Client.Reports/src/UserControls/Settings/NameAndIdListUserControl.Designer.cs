namespace prironor.Client.Reports.UserControls.Settings {
    partial class NameAndIdListUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblYear = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tgSortById = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgSortById)).BeginInit();
            this.SuspendLayout();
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
            // lblYear
            // 
            this.lblYear.AutoSize = false;
            this.lblYear.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYear.Location = new System.Drawing.Point(3, 50);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(167, 18);
            this.lblYear.TabIndex = 25;
            this.lblYear.Text = "Sort by ID instead of Name";
            this.lblYear.ThemeName = "ControlDefault";
            this.lblYear.ToolTipText = null;
            // 
            // tgSortById
            // 
            this.tgSortById.AllowAnimation = false;
            this.tgSortById.Disabled = false;
            this.tgSortById.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgSortById.Location = new System.Drawing.Point(17, 74);
            this.tgSortById.Name = "tgSortById";
            this.tgSortById.OffText = "NO";
            this.tgSortById.OnText = "YES";
            this.tgSortById.Size = new System.Drawing.Size(50, 20);
            this.tgSortById.SwitchElasticity = 0.2;
            this.tgSortById.TabIndex = 1;
            this.tgSortById.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgSortById.ToolTipText = null;
            this.tgSortById.Value = false;
            // 
            // NameAndIdListUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tgSortById);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Name = "NameAndIdListUserControl";
            this.Size = new System.Drawing.Size(339, 125);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgSortById)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtLabelTitle lblReportTitle;
        private Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private Shared.CustomControls.MtLabelTitle lblYear;
        private Shared.CustomControls.MtToggle tgSortById;
        System.Drawing.Size prironor.Shared.Interfaces.UserControls.IReportSettingsUserControl.Size { get => base.Size; set => base.Size = value; }
    }
}
