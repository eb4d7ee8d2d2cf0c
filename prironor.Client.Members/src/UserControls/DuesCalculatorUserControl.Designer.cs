namespace prironor.Client.Members.UserControls
{
    partial class DuesCalculatorUserControl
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
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.lblYearlyDues = new prironor.Shared.CustomControls.MtLabel();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.emYearlyDues = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblUseAppFee = new prironor.Shared.CustomControls.MtLabel();
            this.tgApplicationFee = new prironor.Shared.CustomControls.MtToggle();
            this.ddProrateType = new prironor.Shared.CustomControls.MtComboBox();
            this.ddEffectiveMonth = new prironor.Shared.CustomControls.MtComboBox();
            this.dtEffectiveDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblProrateType = new prironor.Shared.CustomControls.MtLabel();
            this.lblEffectiveMonth = new prironor.Shared.CustomControls.MtLabel();
            this.lblEffectiveDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblCustomAmountNotice = new prironor.Shared.CustomControls.MtLabel();
            this.btnCalculate = new prironor.Shared.CustomControls.MtButton();
            this.btnClose = new prironor.Shared.CustomControls.MtButton();
            this.radGroupBox1 = new prironor.Shared.CustomControls.MtGroupBox();
            this.emAppFee = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.gbBasic = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.emMembershipFeeResult = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emFeeProrationResult = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emAppFeeResult = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emTotalDueResult = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblTotalDue = new prironor.Shared.CustomControls.MtLabel();
            this.lblFeeProration = new prironor.Shared.CustomControls.MtLabel();
            this.btnUse = new prironor.Shared.CustomControls.MtButton();
            this.lblMembershipFee = new prironor.Shared.CustomControls.MtLabel();
            this.btnCopy = new prironor.Shared.CustomControls.MtButton();
            this.lblApplicationFee = new prironor.Shared.CustomControls.MtLabel();
            this.radGroupBox2 = new prironor.Shared.CustomControls.MtGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emYearlyDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseAppFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgApplicationFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProrateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEffectiveMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProrateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEffectiveMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEffectiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomAmountNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCalculate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emAppFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBasic)).BeginInit();
            this.gbBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMembershipFeeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emFeeProrationResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAppFeeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotalDueResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFeeProration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMembershipFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplicationFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(33, 21);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(100, 20);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblYearlyDues
            // 
            this.lblYearlyDues.AutoSize = false;
            this.lblYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblYearlyDues.Location = new System.Drawing.Point(33, 47);
            this.lblYearlyDues.Name = "lblYearlyDues";
            this.lblYearlyDues.Size = new System.Drawing.Size(100, 20);
            this.lblYearlyDues.TabIndex = 1;
            this.lblYearlyDues.Text = "Membership Fee";
            this.lblYearlyDues.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYearlyDues.ThemeName = "ControlDefault";
            this.lblYearlyDues.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Location = new System.Drawing.Point(139, 21);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(125, 20);
            this.ddStatus.TabIndex = 2;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // emYearlyDues
            // 
            this.emYearlyDues.AutoSize = false;
            this.emYearlyDues.BackColor = System.Drawing.SystemColors.Info;
            this.emYearlyDues.Disabled = false;
            this.emYearlyDues.EnableNullValueInput = true;
            this.emYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emYearlyDues.Location = new System.Drawing.Point(139, 47);
            this.emYearlyDues.Mask = "C";
            this.emYearlyDues.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emYearlyDues.Name = "emYearlyDues";
            this.emYearlyDues.ReadOnly = true;
            this.emYearlyDues.Size = new System.Drawing.Size(78, 20);
            this.emYearlyDues.TabIndex = 3;
            this.emYearlyDues.TabStop = false;
            this.emYearlyDues.Text = "$0.00";
            this.emYearlyDues.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emYearlyDues.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emYearlyDues.ToolTipText = null;
            // 
            // lblUseAppFee
            // 
            this.lblUseAppFee.AutoSize = false;
            this.lblUseAppFee.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUseAppFee.Location = new System.Drawing.Point(12, 73);
            this.lblUseAppFee.Name = "lblUseAppFee";
            this.lblUseAppFee.Size = new System.Drawing.Size(121, 20);
            this.lblUseAppFee.TabIndex = 4;
            this.lblUseAppFee.Text = "Use Application Fee";
            this.lblUseAppFee.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUseAppFee.ThemeName = "ControlDefault";
            this.lblUseAppFee.ToolTipText = null;
            // 
            // tgApplicationFee
            // 
            this.tgApplicationFee.AllowAnimation = false;
            this.tgApplicationFee.Disabled = false;
            this.tgApplicationFee.Location = new System.Drawing.Point(140, 73);
            this.tgApplicationFee.Name = "tgApplicationFee";
            this.tgApplicationFee.OffText = "NO";
            this.tgApplicationFee.OnText = "YES";
            this.tgApplicationFee.Size = new System.Drawing.Size(50, 20);
            this.tgApplicationFee.SwitchElasticity = 0.2;
            this.tgApplicationFee.TabIndex = 5;
            this.tgApplicationFee.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgApplicationFee.ToolTipText = null;
            // 
            // ddProrateType
            // 
            this.ddProrateType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddProrateType.AutoSize = false;
            this.ddProrateType.DefaultItemsCountInDropDown = 20;
            this.ddProrateType.Disabled = false;
            this.ddProrateType.DropDownAnimationEnabled = true;
            this.ddProrateType.Location = new System.Drawing.Point(117, 21);
            this.ddProrateType.MaxDropDownItems = 20;
            this.ddProrateType.Name = "ddProrateType";
            this.ddProrateType.Size = new System.Drawing.Size(126, 20);
            this.ddProrateType.TabIndex = 7;
            this.ddProrateType.ThemeName = "ControlDefault";
            this.ddProrateType.ToolTipText = null;
            // 
            // ddEffectiveMonth
            // 
            this.ddEffectiveMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddEffectiveMonth.AutoSize = false;
            this.ddEffectiveMonth.DefaultItemsCountInDropDown = 20;
            this.ddEffectiveMonth.Disabled = false;
            this.ddEffectiveMonth.DropDownAnimationEnabled = true;
            this.ddEffectiveMonth.Location = new System.Drawing.Point(118, 47);
            this.ddEffectiveMonth.MaxDropDownItems = 20;
            this.ddEffectiveMonth.Name = "ddEffectiveMonth";
            this.ddEffectiveMonth.Size = new System.Drawing.Size(125, 20);
            this.ddEffectiveMonth.TabIndex = 8;
            this.ddEffectiveMonth.ThemeName = "ControlDefault";
            this.ddEffectiveMonth.ToolTipText = null;
            // 
            // dtEffectiveDate
            // 
            this.dtEffectiveDate.AutoSize = false;
            this.dtEffectiveDate.Disabled = false;
            this.dtEffectiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEffectiveDate.Location = new System.Drawing.Point(118, 74);
            this.dtEffectiveDate.Name = "dtEffectiveDate";
            this.dtEffectiveDate.Size = new System.Drawing.Size(95, 20);
            this.dtEffectiveDate.TabIndex = 9;
            this.dtEffectiveDate.TabStop = false;
            this.dtEffectiveDate.Text = "10/12/2022";
            this.dtEffectiveDate.ThemeName = "ControlDefault";
            this.dtEffectiveDate.ToolTipText = null;
            this.dtEffectiveDate.Value = new System.DateTime(2022, 10, 12, 9, 19, 41, 1);
            // 
            // lblProrateType
            // 
            this.lblProrateType.AutoSize = false;
            this.lblProrateType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblProrateType.Location = new System.Drawing.Point(11, 21);
            this.lblProrateType.Name = "lblProrateType";
            this.lblProrateType.Size = new System.Drawing.Size(100, 20);
            this.lblProrateType.TabIndex = 10;
            this.lblProrateType.Text = "Type";
            this.lblProrateType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProrateType.ThemeName = "ControlDefault";
            this.lblProrateType.ToolTipText = null;
            // 
            // lblEffectiveMonth
            // 
            this.lblEffectiveMonth.AutoSize = false;
            this.lblEffectiveMonth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEffectiveMonth.Location = new System.Drawing.Point(11, 47);
            this.lblEffectiveMonth.Name = "lblEffectiveMonth";
            this.lblEffectiveMonth.Size = new System.Drawing.Size(100, 20);
            this.lblEffectiveMonth.TabIndex = 11;
            this.lblEffectiveMonth.Text = "Effective Month";
            this.lblEffectiveMonth.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEffectiveMonth.ThemeName = "ControlDefault";
            this.lblEffectiveMonth.ToolTipText = null;
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = false;
            this.lblEffectiveDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEffectiveDate.Location = new System.Drawing.Point(12, 73);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(100, 20);
            this.lblEffectiveDate.TabIndex = 12;
            this.lblEffectiveDate.Text = "Effective Date";
            this.lblEffectiveDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEffectiveDate.ThemeName = "ControlDefault";
            this.lblEffectiveDate.ToolTipText = null;
            // 
            // lblCustomAmountNotice
            // 
            this.lblCustomAmountNotice.AutoSize = false;
            this.lblCustomAmountNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCustomAmountNotice.ForeColor = System.Drawing.Color.Navy;
            this.lblCustomAmountNotice.Location = new System.Drawing.Point(5, 104);
            this.lblCustomAmountNotice.Name = "lblCustomAmountNotice";
            this.lblCustomAmountNotice.Size = new System.Drawing.Size(287, 20);
            this.lblCustomAmountNotice.TabIndex = 13;
            this.lblCustomAmountNotice.Text = "Custom Prorate Amount: 0.00";
            this.lblCustomAmountNotice.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCustomAmountNotice.ThemeName = "ControlDefault";
            this.lblCustomAmountNotice.ToolTipText = null;
            // 
            // btnCalculate
            // 
            this.btnCalculate.CausesValidation = false;
            this.btnCalculate.Disabled = false;
            this.btnCalculate.Hidden = false;
            this.btnCalculate.Location = new System.Drawing.Point(316, 208);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnCalculate.Size = new System.Drawing.Size(110, 24);
            this.btnCalculate.TabIndex = 14;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.ThemeName = "ControlDefault";
            this.btnCalculate.ToolTipText = "";
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.Disabled = false;
            this.btnClose.Hidden = false;
            this.btnClose.Location = new System.Drawing.Point(328, 394);
            this.btnClose.Name = "btnClose";
            this.btnClose.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnClose.Size = new System.Drawing.Size(110, 24);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.ThemeName = "ControlDefault";
            this.btnClose.ToolTipText = "";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.ddProrateType);
            this.radGroupBox1.Controls.Add(this.ddEffectiveMonth);
            this.radGroupBox1.Controls.Add(this.dtEffectiveDate);
            this.radGroupBox1.Controls.Add(this.lblCustomAmountNotice);
            this.radGroupBox1.Controls.Add(this.lblProrateType);
            this.radGroupBox1.Controls.Add(this.lblEffectiveDate);
            this.radGroupBox1.Controls.Add(this.lblEffectiveMonth);
            this.radGroupBox1.HeaderText = "Prorating";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 99);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(297, 133);
            this.radGroupBox1.TabIndex = 16;
            this.radGroupBox1.Text = "Prorating";
            this.radGroupBox1.ThemeName = "ControlDefault";
            // 
            // emAppFee
            // 
            this.emAppFee.AutoSize = false;
            this.emAppFee.BackColor = System.Drawing.SystemColors.Info;
            this.emAppFee.Disabled = false;
            this.emAppFee.EnableNullValueInput = true;
            this.emAppFee.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emAppFee.Location = new System.Drawing.Point(201, 73);
            this.emAppFee.Mask = "C";
            this.emAppFee.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAppFee.Name = "emAppFee";
            this.emAppFee.ReadOnly = true;
            this.emAppFee.Size = new System.Drawing.Size(63, 20);
            this.emAppFee.TabIndex = 25;
            this.emAppFee.TabStop = false;
            this.emAppFee.Text = "$0.00";
            this.emAppFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emAppFee.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emAppFee.ToolTipText = null;
            // 
            // gbBasic
            // 
            this.gbBasic.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbBasic.Controls.Add(this.mtLabelTitle1);
            this.gbBasic.Controls.Add(this.ddStatus);
            this.gbBasic.Controls.Add(this.radGroupBox1);
            this.gbBasic.Controls.Add(this.emAppFee);
            this.gbBasic.Controls.Add(this.lblStatus);
            this.gbBasic.Controls.Add(this.btnCalculate);
            this.gbBasic.Controls.Add(this.lblYearlyDues);
            this.gbBasic.Controls.Add(this.emYearlyDues);
            this.gbBasic.Controls.Add(this.lblUseAppFee);
            this.gbBasic.Controls.Add(this.tgApplicationFee);
            this.gbBasic.HeaderText = "Criteria";
            this.gbBasic.Location = new System.Drawing.Point(12, 3);
            this.gbBasic.Name = "gbBasic";
            this.gbBasic.Size = new System.Drawing.Size(438, 246);
            this.gbBasic.TabIndex = 26;
            this.gbBasic.Text = "Criteria";
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(223, 47);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(135, 18);
            this.mtLabelTitle1.TabIndex = 26;
            this.mtLabelTitle1.Text = "(Yearly Dues Amount)";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // emMembershipFeeResult
            // 
            this.emMembershipFeeResult.AutoSize = false;
            this.emMembershipFeeResult.BackColor = System.Drawing.SystemColors.Info;
            this.emMembershipFeeResult.Disabled = false;
            this.emMembershipFeeResult.EnableNullValueInput = true;
            this.emMembershipFeeResult.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emMembershipFeeResult.Location = new System.Drawing.Point(120, 61);
            this.emMembershipFeeResult.Mask = "C";
            this.emMembershipFeeResult.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emMembershipFeeResult.Name = "emMembershipFeeResult";
            this.emMembershipFeeResult.ReadOnly = true;
            this.emMembershipFeeResult.Size = new System.Drawing.Size(78, 20);
            this.emMembershipFeeResult.TabIndex = 19;
            this.emMembershipFeeResult.TabStop = false;
            this.emMembershipFeeResult.Text = "$0.00";
            this.emMembershipFeeResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emMembershipFeeResult.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emMembershipFeeResult.ToolTipText = null;
            // 
            // emFeeProrationResult
            // 
            this.emFeeProrationResult.AutoSize = false;
            this.emFeeProrationResult.BackColor = System.Drawing.SystemColors.Info;
            this.emFeeProrationResult.Disabled = false;
            this.emFeeProrationResult.EnableNullValueInput = true;
            this.emFeeProrationResult.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emFeeProrationResult.Location = new System.Drawing.Point(120, 87);
            this.emFeeProrationResult.Mask = "C";
            this.emFeeProrationResult.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emFeeProrationResult.Name = "emFeeProrationResult";
            this.emFeeProrationResult.ReadOnly = true;
            this.emFeeProrationResult.Size = new System.Drawing.Size(78, 20);
            this.emFeeProrationResult.TabIndex = 20;
            this.emFeeProrationResult.TabStop = false;
            this.emFeeProrationResult.Text = "$0.00";
            this.emFeeProrationResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emFeeProrationResult.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emFeeProrationResult.ToolTipText = null;
            // 
            // emAppFeeResult
            // 
            this.emAppFeeResult.AutoSize = false;
            this.emAppFeeResult.BackColor = System.Drawing.SystemColors.Info;
            this.emAppFeeResult.Disabled = false;
            this.emAppFeeResult.EnableNullValueInput = true;
            this.emAppFeeResult.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emAppFeeResult.Location = new System.Drawing.Point(120, 35);
            this.emAppFeeResult.Mask = "C";
            this.emAppFeeResult.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAppFeeResult.Name = "emAppFeeResult";
            this.emAppFeeResult.ReadOnly = true;
            this.emAppFeeResult.Size = new System.Drawing.Size(78, 20);
            this.emAppFeeResult.TabIndex = 18;
            this.emAppFeeResult.TabStop = false;
            this.emAppFeeResult.Text = "$0.00";
            this.emAppFeeResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emAppFeeResult.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emAppFeeResult.ToolTipText = null;
            // 
            // emTotalDueResult
            // 
            this.emTotalDueResult.AutoSize = false;
            this.emTotalDueResult.BackColor = System.Drawing.SystemColors.Info;
            this.emTotalDueResult.Disabled = false;
            this.emTotalDueResult.EnableNullValueInput = true;
            this.emTotalDueResult.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.emTotalDueResult.Location = new System.Drawing.Point(120, 113);
            this.emTotalDueResult.Mask = "C";
            this.emTotalDueResult.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTotalDueResult.Name = "emTotalDueResult";
            this.emTotalDueResult.ReadOnly = true;
            this.emTotalDueResult.Size = new System.Drawing.Size(78, 20);
            this.emTotalDueResult.TabIndex = 21;
            this.emTotalDueResult.TabStop = false;
            this.emTotalDueResult.Text = "$0.00";
            this.emTotalDueResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emTotalDueResult.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTotalDueResult.ToolTipText = null;
            // 
            // lblTotalDue
            // 
            this.lblTotalDue.AutoSize = false;
            this.lblTotalDue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDue.Location = new System.Drawing.Point(14, 113);
            this.lblTotalDue.Name = "lblTotalDue";
            this.lblTotalDue.Size = new System.Drawing.Size(100, 20);
            this.lblTotalDue.TabIndex = 13;
            this.lblTotalDue.Text = "Total Due";
            this.lblTotalDue.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalDue.ThemeName = "ControlDefault";
            this.lblTotalDue.ToolTipText = null;
            // 
            // lblFeeProration
            // 
            this.lblFeeProration.AutoSize = false;
            this.lblFeeProration.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFeeProration.Location = new System.Drawing.Point(12, 87);
            this.lblFeeProration.Name = "lblFeeProration";
            this.lblFeeProration.Size = new System.Drawing.Size(100, 20);
            this.lblFeeProration.TabIndex = 13;
            this.lblFeeProration.Text = "Fee Proration";
            this.lblFeeProration.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFeeProration.ThemeName = "ControlDefault";
            this.lblFeeProration.ToolTipText = null;
            // 
            // btnUse
            // 
            this.btnUse.CausesValidation = false;
            this.btnUse.Disabled = false;
            this.btnUse.Hidden = false;
            this.btnUse.Location = new System.Drawing.Point(214, 83);
            this.btnUse.Name = "btnUse";
            this.btnUse.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnUse.Size = new System.Drawing.Size(81, 24);
            this.btnUse.TabIndex = 23;
            this.btnUse.Text = "Use";
            this.btnUse.ThemeName = "ControlDefault";
            this.btnUse.ToolTipText = "";
            // 
            // lblMembershipFee
            // 
            this.lblMembershipFee.AutoSize = false;
            this.lblMembershipFee.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMembershipFee.Location = new System.Drawing.Point(14, 61);
            this.lblMembershipFee.Name = "lblMembershipFee";
            this.lblMembershipFee.Size = new System.Drawing.Size(100, 20);
            this.lblMembershipFee.TabIndex = 13;
            this.lblMembershipFee.Text = "Membership Fee";
            this.lblMembershipFee.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMembershipFee.ThemeName = "ControlDefault";
            this.lblMembershipFee.ToolTipText = null;
            // 
            // btnCopy
            // 
            this.btnCopy.CausesValidation = false;
            this.btnCopy.Disabled = false;
            this.btnCopy.Hidden = false;
            this.btnCopy.Location = new System.Drawing.Point(214, 112);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnCopy.Size = new System.Drawing.Size(81, 24);
            this.btnCopy.TabIndex = 16;
            this.btnCopy.Text = "Copy";
            this.btnCopy.ThemeName = "ControlDefault";
            this.btnCopy.ToolTipText = "";
            // 
            // lblApplicationFee
            // 
            this.lblApplicationFee.AutoSize = false;
            this.lblApplicationFee.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblApplicationFee.Location = new System.Drawing.Point(14, 35);
            this.lblApplicationFee.Name = "lblApplicationFee";
            this.lblApplicationFee.Size = new System.Drawing.Size(100, 20);
            this.lblApplicationFee.TabIndex = 17;
            this.lblApplicationFee.Text = "Application Fee";
            this.lblApplicationFee.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblApplicationFee.ThemeName = "ControlDefault";
            this.lblApplicationFee.ToolTipText = null;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.lblApplicationFee);
            this.radGroupBox2.Controls.Add(this.btnCopy);
            this.radGroupBox2.Controls.Add(this.lblMembershipFee);
            this.radGroupBox2.Controls.Add(this.btnUse);
            this.radGroupBox2.Controls.Add(this.lblFeeProration);
            this.radGroupBox2.Controls.Add(this.lblTotalDue);
            this.radGroupBox2.Controls.Add(this.emTotalDueResult);
            this.radGroupBox2.Controls.Add(this.emAppFeeResult);
            this.radGroupBox2.Controls.Add(this.emFeeProrationResult);
            this.radGroupBox2.Controls.Add(this.emMembershipFeeResult);
            this.radGroupBox2.HeaderText = "Results";
            this.radGroupBox2.Location = new System.Drawing.Point(12, 269);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(309, 149);
            this.radGroupBox2.TabIndex = 24;
            this.radGroupBox2.Text = "Results";
            // 
            // DuesCalculatorUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbBasic);
            this.Name = "DuesCalculatorUserControl";
            this.Size = new System.Drawing.Size(460, 424);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emYearlyDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseAppFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgApplicationFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProrateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEffectiveMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProrateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEffectiveMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEffectiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomAmountNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCalculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emAppFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBasic)).EndInit();
            this.gbBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMembershipFeeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emFeeProrationResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAppFeeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotalDueResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFeeProration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMembershipFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplicationFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtLabel lblYearlyDues;
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        private prironor.Shared.CustomControls.MtMaskedEditBox emYearlyDues;
        private prironor.Shared.CustomControls.MtLabel lblUseAppFee;
        private prironor.Shared.CustomControls.MtToggle tgApplicationFee;
        private prironor.Shared.CustomControls.MtComboBox ddProrateType;
        private prironor.Shared.CustomControls.MtComboBox ddEffectiveMonth;
        private prironor.Shared.CustomControls.MtDateBox dtEffectiveDate;
        private prironor.Shared.CustomControls.MtLabel lblProrateType;
        private prironor.Shared.CustomControls.MtLabel lblEffectiveMonth;
        private prironor.Shared.CustomControls.MtLabel lblEffectiveDate;
        private prironor.Shared.CustomControls.MtLabel lblCustomAmountNotice;
        private prironor.Shared.CustomControls.MtButton btnCalculate;
        private prironor.Shared.CustomControls.MtButton btnClose;
        private prironor.Shared.CustomControls.MtGroupBox radGroupBox1;
        private prironor.Shared.CustomControls.MtMaskedEditBox emAppFee;
        private prironor.Shared.CustomControls.MtGroupBox gbBasic;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
        private prironor.Shared.CustomControls.MtMaskedEditBox emMembershipFeeResult;
        private prironor.Shared.CustomControls.MtMaskedEditBox emFeeProrationResult;
        private prironor.Shared.CustomControls.MtMaskedEditBox emAppFeeResult;
        private prironor.Shared.CustomControls.MtMaskedEditBox emTotalDueResult;
        private prironor.Shared.CustomControls.MtLabel lblTotalDue;
        private prironor.Shared.CustomControls.MtLabel lblFeeProration;
        private prironor.Shared.CustomControls.MtButton btnUse;
        private prironor.Shared.CustomControls.MtLabel lblMembershipFee;
        private prironor.Shared.CustomControls.MtButton btnCopy;
        private prironor.Shared.CustomControls.MtLabel lblApplicationFee;
        private prironor.Shared.CustomControls.MtGroupBox radGroupBox2;
    }
}
