namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaDateUserControl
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
            this.ddRelativeDateOptions = new prironor.Shared.CustomControls.MtComboBox();
            this.dtSpecificDate = new prironor.Shared.CustomControls.MtDateBox();
            this.rbRelativeDate = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSpecificDate = new Telerik.WinControls.UI.RadRadioButton();
            this.lblDays = new Telerik.WinControls.UI.RadLabel();
            this.lblAdjust = new Telerik.WinControls.UI.RadLabel();
            this.tbAdjDays = new prironor.Shared.CustomControls.MtSpinControl();
            ((System.ComponentModel.ISupportInitialize)(this.ddRelativeDateOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSpecificDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRelativeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecificDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdjDays)).BeginInit();
            this.SuspendLayout();
            // 
            // ddRelativeDateOptions
            // 
            this.ddRelativeDateOptions.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRelativeDateOptions.AutoSelectDefaultWhenCleared = true;
            this.ddRelativeDateOptions.AutoSize = false;
            this.ddRelativeDateOptions.CausesValidation = false;
            this.ddRelativeDateOptions.DefaultItemsCountInDropDown = 20;
            this.ddRelativeDateOptions.Disabled = false;
            this.ddRelativeDateOptions.DropDownAnimationEnabled = true;
            this.ddRelativeDateOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddRelativeDateOptions.Location = new System.Drawing.Point(105, 29);
            this.ddRelativeDateOptions.MaxDropDownItems = 20;
            this.ddRelativeDateOptions.Name = "ddRelativeDateOptions";
            this.ddRelativeDateOptions.Size = new System.Drawing.Size(171, 20);
            this.ddRelativeDateOptions.TabIndex = 3;
            this.ddRelativeDateOptions.ThemeName = "ControlDefault";
            this.ddRelativeDateOptions.ToolTipText = null;
            // 
            // dtSpecificDate
            // 
            this.dtSpecificDate.AutoSize = false;
            this.dtSpecificDate.CausesValidation = false;
            this.dtSpecificDate.Disabled = false;
            this.dtSpecificDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtSpecificDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSpecificDate.Location = new System.Drawing.Point(105, 0);
            this.dtSpecificDate.Name = "dtSpecificDate";
            this.dtSpecificDate.Size = new System.Drawing.Size(95, 22);
            this.dtSpecificDate.TabIndex = 1;
            this.dtSpecificDate.TabStop = false;
            this.dtSpecificDate.ThemeName = "ControlDefault";
            this.dtSpecificDate.ToolTipText = null;
            this.dtSpecificDate.Value = new System.DateTime(0L);
            // 
            // rbRelativeDate
            // 
            this.rbRelativeDate.BackColor = System.Drawing.Color.Transparent;
            this.rbRelativeDate.CausesValidation = false;
            this.rbRelativeDate.Location = new System.Drawing.Point(3, 31);
            this.rbRelativeDate.Name = "rbRelativeDate";
            this.rbRelativeDate.RootElement.ControlBounds = new System.Drawing.Rectangle(3, 31, 110, 18);
            this.rbRelativeDate.RootElement.StretchHorizontally = true;
            this.rbRelativeDate.RootElement.StretchVertically = true;
            this.rbRelativeDate.Size = new System.Drawing.Size(88, 16);
            this.rbRelativeDate.TabIndex = 2;
            this.rbRelativeDate.TabStop = false;
            this.rbRelativeDate.Text = "Relative Date";
            this.rbRelativeDate.ThemeName = "ControlDefault";
            // 
            // rbSpecificDate
            // 
            this.rbSpecificDate.BackColor = System.Drawing.Color.Transparent;
            this.rbSpecificDate.CausesValidation = false;
            this.rbSpecificDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbSpecificDate.Location = new System.Drawing.Point(4, 3);
            this.rbSpecificDate.Name = "rbSpecificDate";
            this.rbSpecificDate.Size = new System.Drawing.Size(85, 18);
            this.rbSpecificDate.TabIndex = 0;
            this.rbSpecificDate.TabStop = false;
            this.rbSpecificDate.Text = "Specific Date";
            this.rbSpecificDate.ThemeName = "ControlDefault";
            this.rbSpecificDate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(221, 55);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(30, 18);
            this.lblDays.TabIndex = 6;
            this.lblDays.Text = "Days";
            this.lblDays.ThemeName = "ControlDefault";
            // 
            // lblAdjust
            // 
            this.lblAdjust.Location = new System.Drawing.Point(105, 55);
            this.lblAdjust.Name = "lblAdjust";
            this.lblAdjust.Size = new System.Drawing.Size(40, 18);
            this.lblAdjust.TabIndex = 5;
            this.lblAdjust.Text = "Adjust:";
            this.lblAdjust.ThemeName = "ControlDefault";
            // 
            // tbAdjDays
            // 
            this.tbAdjDays.AutoSize = false;
            this.tbAdjDays.CausesValidation = false;
            this.tbAdjDays.Disabled = false;
            this.tbAdjDays.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAdjDays.Location = new System.Drawing.Point(149, 53);
            this.tbAdjDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tbAdjDays.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.tbAdjDays.Name = "tbAdjDays";
            this.tbAdjDays.Size = new System.Drawing.Size(66, 20);
            this.tbAdjDays.TabIndex = 4;
            this.tbAdjDays.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAdjDays.ThemeName = "ControlDefault";
            this.tbAdjDays.ToolTipText = null;
            // 
            // AdvCriteriaDateUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbAdjDays);
            this.Controls.Add(this.ddRelativeDateOptions);
            this.Controls.Add(this.dtSpecificDate);
            this.Controls.Add(this.rbRelativeDate);
            this.Controls.Add(this.rbSpecificDate);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.lblAdjust);
            this.Name = "AdvCriteriaDateUserControl";
            this.Size = new System.Drawing.Size(301, 80);
            ((System.ComponentModel.ISupportInitialize)(this.ddRelativeDateOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSpecificDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRelativeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecificDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAdjDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblAdjust;
        private Telerik.WinControls.UI.RadLabel lblDays;
        private Telerik.WinControls.UI.RadRadioButton rbSpecificDate;
        private prironor.Shared.CustomControls.MtDateBox dtSpecificDate;
        private prironor.Shared.CustomControls.MtComboBox ddRelativeDateOptions;
        private prironor.Shared.CustomControls.MtSpinControl tbAdjDays;
        private Telerik.WinControls.UI.RadRadioButton rbRelativeDate;
    }
}
