namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaDateRangeUserControl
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
            this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblTo = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTo)).BeginInit();
            this.SuspendLayout();
            // 
            // dtStartDate
            // 
            this.dtStartDate.AutoSize = false;
            this.dtStartDate.CausesValidation = false;
            this.dtStartDate.Disabled = false;
            this.dtStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(0, 2);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 22);
            this.dtStartDate.TabIndex = 0;
            this.dtStartDate.TabStop = false;
            this.dtStartDate.ThemeName = "ControlDefault";
            this.dtStartDate.ToolTipText = null;
            this.dtStartDate.Value = new System.DateTime(0L);
            // 
            // dtEndDate
            // 
            this.dtEndDate.AutoSize = false;
            this.dtEndDate.CausesValidation = false;
            this.dtEndDate.Disabled = false;
            this.dtEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(136, 2);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 22);
            this.dtEndDate.TabIndex = 1;
            this.dtEndDate.TabStop = false;
            this.dtEndDate.ThemeName = "ControlDefault";
            this.dtEndDate.ToolTipText = null;
            this.dtEndDate.Value = new System.DateTime(0L);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = false;
            this.lblTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTo.Location = new System.Drawing.Point(101, 2);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 20);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "to:";
            this.lblTo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTo.ThemeName = "ControlDefault";
            this.lblTo.ToolTipText = null;
            // 
            // AdvCriteriaDateRangeUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtStartDate);
            this.Name = "AdvCriteriaDateRangeUserControl";
            this.Size = new System.Drawing.Size(255, 27);
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtDateBox dtStartDate;
        private Shared.CustomControls.MtDateBox dtEndDate;
        private Shared.CustomControls.MtLabel lblTo;
    }
}
