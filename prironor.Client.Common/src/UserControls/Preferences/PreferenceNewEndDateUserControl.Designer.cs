namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceNewEndDateUserControl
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
            this.lblMonths = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ddDebitCreditType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblDebitCredit = new prironor.Shared.CustomControls.MtLabel();
            this.scMonths = new prironor.Shared.CustomControls.MtSpinControl();
            this.ddOption = new prironor.Shared.CustomControls.MtComboBox();
            this.ddMonth = new prironor.Shared.CustomControls.MtComboBox();
            this.ddDay = new prironor.Shared.CustomControls.MtComboBox();
            this.pnlSpecificDate = new System.Windows.Forms.Panel();
            this.scYear = new prironor.Shared.CustomControls.MtSpinControl();
            this.pnlAdvanceMonths = new System.Windows.Forms.Panel();
            this.lblNotice = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCreditType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMonths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDay)).BeginInit();
            this.pnlSpecificDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scYear)).BeginInit();
            this.pnlAdvanceMonths.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonths
            // 
            this.lblMonths.AutoSize = false;
            this.lblMonths.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonths.Location = new System.Drawing.Point(67, 5);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(134, 18);
            this.lblMonths.TabIndex = 1;
            this.lblMonths.Text = "month(s)";
            this.lblMonths.ThemeName = "ControlDefault";
            this.lblMonths.ToolTipText = null;
            // 
            // ddDebitCreditType
            // 
            this.ddDebitCreditType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDebitCreditType.AutoSelectDefaultWhenCleared = true;
            this.ddDebitCreditType.AutoSize = false;
            this.ddDebitCreditType.DefaultItemsCountInDropDown = 20;
            this.ddDebitCreditType.Disabled = false;
            this.ddDebitCreditType.DropDownAnimationEnabled = true;
            this.ddDebitCreditType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDebitCreditType.Location = new System.Drawing.Point(149, 63);
            this.ddDebitCreditType.MaxDropDownItems = 20;
            this.ddDebitCreditType.Name = "ddDebitCreditType";
            this.ddDebitCreditType.Size = new System.Drawing.Size(122, 21);
            this.ddDebitCreditType.TabIndex = 3;
            this.ddDebitCreditType.ThemeName = "ControlDefault";
            this.ddDebitCreditType.ToolTipText = null;
            // 
            // lblDebitCredit
            // 
            this.lblDebitCredit.AutoSize = false;
            this.lblDebitCredit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDebitCredit.Location = new System.Drawing.Point(3, 63);
            this.lblDebitCredit.Name = "lblDebitCredit";
            this.lblDebitCredit.Size = new System.Drawing.Size(140, 20);
            this.lblDebitCredit.TabIndex = 7;
            this.lblDebitCredit.Text = "Suggest when posting a";
            this.lblDebitCredit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDebitCredit.ThemeName = "ControlDefault";
            this.lblDebitCredit.ToolTipText = null;
            // 
            // scMonths
            // 
            this.scMonths.AutoSize = false;
            this.scMonths.Disabled = false;
            this.scMonths.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scMonths.Location = new System.Drawing.Point(3, 3);
            this.scMonths.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scMonths.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.scMonths.Name = "scMonths";
            this.scMonths.Size = new System.Drawing.Size(58, 20);
            this.scMonths.TabIndex = 0;
            this.scMonths.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scMonths.ToolTipText = null;
            // 
            // ddOption
            // 
            this.ddOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOption.AutoSelectDefaultWhenCleared = true;
            this.ddOption.AutoSize = false;
            this.ddOption.DefaultItemsCountInDropDown = 20;
            this.ddOption.Disabled = false;
            this.ddOption.DropDownAnimationEnabled = true;
            this.ddOption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOption.Location = new System.Drawing.Point(3, 3);
            this.ddOption.MaxDropDownItems = 20;
            this.ddOption.Name = "ddOption";
            this.ddOption.Size = new System.Drawing.Size(284, 21);
            this.ddOption.TabIndex = 0;
            this.ddOption.ThemeName = "ControlDefault";
            this.ddOption.ToolTipText = null;
            // 
            // ddMonth
            // 
            this.ddMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddMonth.AutoSelectDefaultWhenCleared = true;
            this.ddMonth.AutoSize = false;
            this.ddMonth.DefaultItemsCountInDropDown = 20;
            this.ddMonth.Disabled = false;
            this.ddMonth.DropDownAnimationEnabled = true;
            this.ddMonth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddMonth.Location = new System.Drawing.Point(69, 3);
            this.ddMonth.MaxDropDownItems = 20;
            this.ddMonth.Name = "ddMonth";
            this.ddMonth.NullText = "Month";
            this.ddMonth.Size = new System.Drawing.Size(135, 21);
            this.ddMonth.TabIndex = 1;
            this.ddMonth.ThemeName = "ControlDefault";
            this.ddMonth.ToolTipText = null;
            // 
            // ddDay
            // 
            this.ddDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDay.AutoSelectDefaultWhenCleared = true;
            this.ddDay.AutoSize = false;
            this.ddDay.DefaultItemsCountInDropDown = 20;
            this.ddDay.Disabled = false;
            this.ddDay.DropDownAnimationEnabled = true;
            this.ddDay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDay.Location = new System.Drawing.Point(3, 3);
            this.ddDay.MaxDropDownItems = 20;
            this.ddDay.Name = "ddDay";
            this.ddDay.NullText = "Day";
            this.ddDay.Size = new System.Drawing.Size(60, 21);
            this.ddDay.TabIndex = 0;
            this.ddDay.ThemeName = "ControlDefault";
            this.ddDay.ToolTipText = null;
            // 
            // pnlSpecificDate
            // 
            this.pnlSpecificDate.Controls.Add(this.scYear);
            this.pnlSpecificDate.Controls.Add(this.ddDay);
            this.pnlSpecificDate.Controls.Add(this.ddMonth);
            this.pnlSpecificDate.Location = new System.Drawing.Point(27, 30);
            this.pnlSpecificDate.Name = "pnlSpecificDate";
            this.pnlSpecificDate.Size = new System.Drawing.Size(297, 29);
            this.pnlSpecificDate.TabIndex = 1;
            // 
            // scYear
            // 
            this.scYear.AutoSize = false;
            this.scYear.Disabled = false;
            this.scYear.EnableNullValueInput = true;
            this.scYear.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scYear.Location = new System.Drawing.Point(210, 3);
            this.scYear.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.scYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.scYear.Name = "scYear";
            this.scYear.NullableValue = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.scYear.Size = new System.Drawing.Size(58, 20);
            this.scYear.TabIndex = 2;
            this.scYear.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.scYear.ToolTipText = null;
            this.scYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // pnlAdvanceMonths
            // 
            this.pnlAdvanceMonths.Controls.Add(this.scMonths);
            this.pnlAdvanceMonths.Controls.Add(this.lblMonths);
            this.pnlAdvanceMonths.Location = new System.Drawing.Point(18, 147);
            this.pnlAdvanceMonths.Name = "pnlAdvanceMonths";
            this.pnlAdvanceMonths.Size = new System.Drawing.Size(272, 27);
            this.pnlAdvanceMonths.TabIndex = 2;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = false;
            this.lblNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotice.Location = new System.Drawing.Point(3, 90);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(309, 46);
            this.lblNotice.TabIndex = 12;
            this.lblNotice.Text = "Notice";
            this.lblNotice.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNotice.ThemeName = "ControlDefault";
            this.lblNotice.ToolTipText = null;
            // 
            // PreferenceNewEndDateUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.pnlAdvanceMonths);
            this.Controls.Add(this.pnlSpecificDate);
            this.Controls.Add(this.ddOption);
            this.Controls.Add(this.lblDebitCredit);
            this.Controls.Add(this.ddDebitCreditType);
            this.Name = "PreferenceNewEndDateUserControl";
            this.Size = new System.Drawing.Size(327, 147);
            ((System.ComponentModel.ISupportInitialize)(this.lblMonths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCreditType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMonths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDay)).EndInit();
            this.pnlSpecificDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scYear)).EndInit();
            this.pnlAdvanceMonths.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNotice)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Shared.CustomControls.MtLabelTitle lblMonths;
        private Shared.CustomControls.MtComboBox ddDebitCreditType;
        private Shared.CustomControls.MtLabel lblDebitCredit;
        private Shared.CustomControls.MtSpinControl scMonths;
        private Shared.CustomControls.MtComboBox ddOption;
        private Shared.CustomControls.MtComboBox ddMonth;
        private Shared.CustomControls.MtComboBox ddDay;
        private System.Windows.Forms.Panel pnlSpecificDate;
        private System.Windows.Forms.Panel pnlAdvanceMonths;
        private Shared.CustomControls.MtLabelTitle lblNotice;
        private Shared.CustomControls.MtSpinControl scYear;
    }
}
