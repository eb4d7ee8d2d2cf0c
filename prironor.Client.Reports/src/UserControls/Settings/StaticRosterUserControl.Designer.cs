namespace prironor.Client.Reports.UserControls.Settings
{
    partial class StaticRosterUserControl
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
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblRosterType = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ddRosterType = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRosterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRosterType)).BeginInit();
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
            // lblRosterType
            // 
            this.lblRosterType.AutoSize = false;
            this.lblRosterType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRosterType.Location = new System.Drawing.Point(3, 50);
            this.lblRosterType.Name = "lblRosterType";
            this.lblRosterType.Size = new System.Drawing.Size(71, 18);
            this.lblRosterType.TabIndex = 25;
            this.lblRosterType.Text = "Roster Type";
            this.lblRosterType.ThemeName = "ControlDefault";
            this.lblRosterType.ToolTipText = null;
            // 
            // ddRosterType
            // 
            this.ddRosterType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRosterType.AutoSize = false;
            this.ddRosterType.DefaultItemsCountInDropDown = 20;
            this.ddRosterType.Disabled = false;
            this.ddRosterType.DropDownAnimationEnabled = true;
            this.ddRosterType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddRosterType.Location = new System.Drawing.Point(17, 75);
            this.ddRosterType.MaxDropDownItems = 20;
            this.ddRosterType.Name = "ddRosterType";
            this.ddRosterType.Size = new System.Drawing.Size(186, 20);
            this.ddRosterType.TabIndex = 1;
            this.ddRosterType.ThemeName = "ControlDefault";
            this.ddRosterType.ToolTipText = null;
            // 
            // StaticRosterUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddRosterType);
            this.Controls.Add(this.lblRosterType);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Name = "StaticRosterUserControl";
            this.Size = new System.Drawing.Size(336, 118);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRosterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRosterType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Gets and sets the Size property.
        /// </summary>
        System.Drawing.Size prironor.Shared.Interfaces.UserControls.IReportSettingsUserControl.Size
        {
            get => base.Size;
            set => base.Size = value;
        }

        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtLabelTitle lblRosterType;
        private prironor.Shared.CustomControls.MtComboBox ddRosterType;
    }
}
