namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class StatusChildUserControl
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbStatusName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
            this.lblDisplayCode = new prironor.Shared.CustomControls.MtLabel();
            this.tbDisplayCode = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblType = new prironor.Shared.CustomControls.MtLabel();
            this.ddAssociations = new prironor.Shared.CustomControls.MtComboBox();
            this.lblAssociations = new prironor.Shared.CustomControls.MtLabel();
            this.tgIncludeReports = new prironor.Shared.CustomControls.MtToggle();
            this.tgIncludeMailings = new prironor.Shared.CustomControls.MtToggle();
            this.ddProrateType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblMailings = new prironor.Shared.CustomControls.MtLabel();
            this.lblIncludeOnReports = new prironor.Shared.CustomControls.MtLabel();
            this.tgActiveMemberType = new prironor.Shared.CustomControls.MtToggle();
            this.scAttendanceLimit = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblMaxAttendance = new prironor.Shared.CustomControls.MtLabel();
            this.lblProrateType = new prironor.Shared.CustomControls.MtLabel();
            this.emCustomAmount = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emYearlyDues = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblYearlyDues = new prironor.Shared.CustomControls.MtLabel();
            this.lblExpireExt = new prironor.Shared.CustomControls.MtLabel();
            this.scExpireDays = new prironor.Shared.CustomControls.MtSpinControl();
            this.scExpireAge = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblDays = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblGracePeriod = new prironor.Shared.CustomControls.MtLabel();
            this.scGracePeriod = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblNextStatus = new prironor.Shared.CustomControls.MtLabel();
            this.ddNextStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.lblExpirationRule = new prironor.Shared.CustomControls.MtLabel();
            this.ddExpirationRule = new prironor.Shared.CustomControls.MtComboBox();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblHide = new prironor.Shared.CustomControls.MtLabel();
            this.tgIsHidden = new prironor.Shared.CustomControls.MtToggle();
            this.mtGroupBox1 = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblCustomAmt = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtGroupBox2 = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtGroupBox3 = new prironor.Shared.CustomControls.MtGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbStatusName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssociations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProrateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeOnReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActiveMemberType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scAttendanceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAttendance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProrateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCustomAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emYearlyDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scExpireDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scExpireAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGracePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGracePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNextStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNextStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpirationRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddExpirationRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsHidden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox1)).BeginInit();
            this.mtGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox2)).BeginInit();
            this.mtGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox3)).BeginInit();
            this.mtGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbStatusName
            // 
            this.tbStatusName.Disabled = false;
            this.tbStatusName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbStatusName.IsReadOnlyMt = false;
            this.tbStatusName.Location = new System.Drawing.Point(55, 4);
            this.tbStatusName.MaxLength = 100;
            this.tbStatusName.Name = "tbStatusName";
            this.tbStatusName.ShowNullText = true;
            this.tbStatusName.Size = new System.Drawing.Size(160, 20);
            this.tbStatusName.TabIndex = 0;
            this.tbStatusName.ThemeName = "ControlDefault";
            this.tbStatusName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            this.tgIsDefault.AllowAnimation = false;
            this.tgIsDefault.Disabled = false;
            this.tgIsDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIsDefault.Location = new System.Drawing.Point(590, 3);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.SwitchElasticity = 0.2D;
            this.tgIsDefault.TabIndex = 6;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIsDefault.ToolTipText = null;
            this.tgIsDefault.Value = false;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(521, 3);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // lblDisplayCode
            // 
            this.lblDisplayCode.AutoSize = false;
            this.lblDisplayCode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDisplayCode.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayCode.Location = new System.Drawing.Point(220, 4);
            this.lblDisplayCode.Name = "lblDisplayCode";
            this.lblDisplayCode.Size = new System.Drawing.Size(47, 20);
            this.lblDisplayCode.TabIndex = 185;
            this.lblDisplayCode.Text = "Code";
            this.lblDisplayCode.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayCode.ThemeName = "ControlDefault";
            this.lblDisplayCode.ToolTipText = null;
            // 
            // tbDisplayCode
            // 
            this.tbDisplayCode.Disabled = false;
            this.tbDisplayCode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDisplayCode.IsReadOnlyMt = false;
            this.tbDisplayCode.Location = new System.Drawing.Point(273, 4);
            this.tbDisplayCode.MaxLength = 100;
            this.tbDisplayCode.Name = "tbDisplayCode";
            this.tbDisplayCode.ShowNullText = true;
            this.tbDisplayCode.Size = new System.Drawing.Size(50, 20);
            this.tbDisplayCode.TabIndex = 1;
            this.tbDisplayCode.ThemeName = "ControlDefault";
            this.tbDisplayCode.ToolTipText = null;
            // 
            // lblType
            // 
            this.lblType.AutoSize = false;
            this.lblType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblType.ForeColor = System.Drawing.Color.Black;
            this.lblType.Location = new System.Drawing.Point(5, 21);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(84, 20);
            this.lblType.TabIndex = 187;
            this.lblType.Text = "Active Member";
            this.lblType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.ThemeName = "ControlDefault";
            this.lblType.ToolTipText = null;
            // 
            // ddAssociations
            // 
            this.ddAssociations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAssociations.AutoSelectDefaultWhenCleared = true;
            this.ddAssociations.AutoSize = false;
            this.ddAssociations.DefaultItemsCountInDropDown = 20;
            this.ddAssociations.Disabled = false;
            this.ddAssociations.DropDownAnimationEnabled = true;
            this.ddAssociations.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAssociations.Location = new System.Drawing.Point(98, 47);
            this.ddAssociations.MaxDropDownItems = 20;
            this.ddAssociations.Name = "ddAssociations";
            this.ddAssociations.Size = new System.Drawing.Size(198, 20);
            this.ddAssociations.TabIndex = 1;
            this.ddAssociations.ThemeName = "ControlDefault";
            this.ddAssociations.ToolTipText = null;
            // 
            // lblAssociations
            // 
            this.lblAssociations.AutoSize = false;
            this.lblAssociations.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssociations.ForeColor = System.Drawing.Color.Black;
            this.lblAssociations.Location = new System.Drawing.Point(8, 47);
            this.lblAssociations.Name = "lblAssociations";
            this.lblAssociations.Size = new System.Drawing.Size(84, 20);
            this.lblAssociations.TabIndex = 189;
            this.lblAssociations.Text = "Associations";
            this.lblAssociations.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssociations.ThemeName = "ControlDefault";
            this.lblAssociations.ToolTipText = null;
            // 
            // tgIncludeReports
            // 
            this.tgIncludeReports.AllowAnimation = false;
            this.tgIncludeReports.Disabled = false;
            this.tgIncludeReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIncludeReports.Location = new System.Drawing.Point(209, 71);
            this.tgIncludeReports.Name = "tgIncludeReports";
            this.tgIncludeReports.OffText = "NO";
            this.tgIncludeReports.OnText = "YES";
            this.tgIncludeReports.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeReports.SwitchElasticity = 0.2D;
            this.tgIncludeReports.TabIndex = 3;
            this.tgIncludeReports.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIncludeReports.ToolTipText = null;
            // 
            // tgIncludeMailings
            // 
            this.tgIncludeMailings.AllowAnimation = false;
            this.tgIncludeMailings.Disabled = false;
            this.tgIncludeMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIncludeMailings.Location = new System.Drawing.Point(98, 71);
            this.tgIncludeMailings.Name = "tgIncludeMailings";
            this.tgIncludeMailings.OffText = "NO";
            this.tgIncludeMailings.OnText = "YES";
            this.tgIncludeMailings.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeMailings.SwitchElasticity = 0.2D;
            this.tgIncludeMailings.TabIndex = 2;
            this.tgIncludeMailings.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIncludeMailings.ToolTipText = null;
            // 
            // ddProrateType
            // 
            this.ddProrateType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddProrateType.AutoSelectDefaultWhenCleared = true;
            this.ddProrateType.AutoSize = false;
            this.ddProrateType.DefaultItemsCountInDropDown = 20;
            this.ddProrateType.Disabled = false;
            this.ddProrateType.DropDownAnimationEnabled = true;
            this.ddProrateType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddProrateType.Location = new System.Drawing.Point(55, 45);
            this.ddProrateType.MaxDropDownItems = 20;
            this.ddProrateType.Name = "ddProrateType";
            this.ddProrateType.Size = new System.Drawing.Size(113, 20);
            this.ddProrateType.TabIndex = 1;
            this.ddProrateType.ThemeName = "ControlDefault";
            this.ddProrateType.ToolTipText = null;
            // 
            // lblMailings
            // 
            this.lblMailings.AutoSize = false;
            this.lblMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMailings.ForeColor = System.Drawing.Color.Black;
            this.lblMailings.Location = new System.Drawing.Point(-2, 71);
            this.lblMailings.Name = "lblMailings";
            this.lblMailings.Size = new System.Drawing.Size(94, 20);
            this.lblMailings.TabIndex = 193;
            this.lblMailings.Text = "Default: Mailings";
            this.lblMailings.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMailings.ThemeName = "ControlDefault";
            this.lblMailings.ToolTipText = null;
            // 
            // lblIncludeOnReports
            // 
            this.lblIncludeOnReports.AutoSize = false;
            this.lblIncludeOnReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIncludeOnReports.ForeColor = System.Drawing.Color.Black;
            this.lblIncludeOnReports.Location = new System.Drawing.Point(156, 71);
            this.lblIncludeOnReports.Name = "lblIncludeOnReports";
            this.lblIncludeOnReports.Size = new System.Drawing.Size(47, 20);
            this.lblIncludeOnReports.TabIndex = 194;
            this.lblIncludeOnReports.Text = "Reports";
            this.lblIncludeOnReports.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeOnReports.ThemeName = "ControlDefault";
            this.lblIncludeOnReports.ToolTipText = null;
            // 
            // tgActiveMemberType
            // 
            this.tgActiveMemberType.AllowAnimation = false;
            this.tgActiveMemberType.Disabled = false;
            this.tgActiveMemberType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgActiveMemberType.Location = new System.Drawing.Point(98, 21);
            this.tgActiveMemberType.Name = "tgActiveMemberType";
            this.tgActiveMemberType.OffText = "NO";
            this.tgActiveMemberType.OnText = "YES";
            this.tgActiveMemberType.Size = new System.Drawing.Size(50, 20);
            this.tgActiveMemberType.SwitchElasticity = 0.2D;
            this.tgActiveMemberType.TabIndex = 0;
            this.tgActiveMemberType.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgActiveMemberType.ToolTipText = null;
            // 
            // scAttendanceLimit
            // 
            this.scAttendanceLimit.AutoSize = false;
            this.scAttendanceLimit.Disabled = false;
            this.scAttendanceLimit.EnableNullValueInput = true;
            this.scAttendanceLimit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scAttendanceLimit.Location = new System.Drawing.Point(573, 151);
            this.scAttendanceLimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scAttendanceLimit.Name = "scAttendanceLimit";
            this.scAttendanceLimit.ShowUpDownButtons = false;
            this.scAttendanceLimit.Size = new System.Drawing.Size(63, 20);
            this.scAttendanceLimit.TabIndex = 8;
            this.scAttendanceLimit.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scAttendanceLimit.ToolTipText = null;
            // 
            // lblMaxAttendance
            // 
            this.lblMaxAttendance.AutoSize = false;
            this.lblMaxAttendance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMaxAttendance.ForeColor = System.Drawing.Color.Black;
            this.lblMaxAttendance.Location = new System.Drawing.Point(454, 151);
            this.lblMaxAttendance.Name = "lblMaxAttendance";
            this.lblMaxAttendance.Size = new System.Drawing.Size(113, 20);
            this.lblMaxAttendance.TabIndex = 200;
            this.lblMaxAttendance.Text = "Attendance Limit";
            this.lblMaxAttendance.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMaxAttendance.ThemeName = "ControlDefault";
            this.lblMaxAttendance.ToolTipText = null;
            // 
            // lblProrateType
            // 
            this.lblProrateType.AutoSize = false;
            this.lblProrateType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblProrateType.ForeColor = System.Drawing.Color.Black;
            this.lblProrateType.Location = new System.Drawing.Point(5, 46);
            this.lblProrateType.Name = "lblProrateType";
            this.lblProrateType.Size = new System.Drawing.Size(44, 20);
            this.lblProrateType.TabIndex = 196;
            this.lblProrateType.Text = "Prorate";
            this.lblProrateType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProrateType.ThemeName = "ControlDefault";
            this.lblProrateType.ToolTipText = null;
            // 
            // emCustomAmount
            // 
            this.emCustomAmount.AutoSize = false;
            this.emCustomAmount.Disabled = false;
            this.emCustomAmount.EnableNullValueInput = true;
            this.emCustomAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emCustomAmount.Location = new System.Drawing.Point(197, 46);
            this.emCustomAmount.Mask = "C";
            this.emCustomAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emCustomAmount.Name = "emCustomAmount";
            this.emCustomAmount.Size = new System.Drawing.Size(81, 20);
            this.emCustomAmount.TabIndex = 2;
            this.emCustomAmount.TabStop = false;
            this.emCustomAmount.Text = "$0.00";
            this.emCustomAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emCustomAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emCustomAmount.ToolTipText = null;
            // 
            // emYearlyDues
            // 
            this.emYearlyDues.AutoSize = false;
            this.emYearlyDues.Disabled = false;
            this.emYearlyDues.EnableNullValueInput = true;
            this.emYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emYearlyDues.Location = new System.Drawing.Point(55, 19);
            this.emYearlyDues.Mask = "C";
            this.emYearlyDues.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emYearlyDues.Name = "emYearlyDues";
            this.emYearlyDues.Size = new System.Drawing.Size(81, 20);
            this.emYearlyDues.TabIndex = 0;
            this.emYearlyDues.TabStop = false;
            this.emYearlyDues.Text = "$0.00";
            this.emYearlyDues.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emYearlyDues.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emYearlyDues.ToolTipText = null;
            // 
            // lblYearlyDues
            // 
            this.lblYearlyDues.AutoSize = false;
            this.lblYearlyDues.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblYearlyDues.ForeColor = System.Drawing.Color.Black;
            this.lblYearlyDues.Location = new System.Drawing.Point(6, 21);
            this.lblYearlyDues.Name = "lblYearlyDues";
            this.lblYearlyDues.Size = new System.Drawing.Size(43, 20);
            this.lblYearlyDues.TabIndex = 197;
            this.lblYearlyDues.Text = "Yearly";
            this.lblYearlyDues.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYearlyDues.ThemeName = "ControlDefault";
            this.lblYearlyDues.ToolTipText = null;
            // 
            // lblExpireExt
            // 
            this.lblExpireExt.AutoSize = false;
            this.lblExpireExt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblExpireExt.ForeColor = System.Drawing.Color.Black;
            this.lblExpireExt.Location = new System.Drawing.Point(198, 21);
            this.lblExpireExt.Name = "lblExpireExt";
            this.lblExpireExt.Size = new System.Drawing.Size(40, 20);
            this.lblExpireExt.TabIndex = 202;
            this.lblExpireExt.Text = "Days";
            this.lblExpireExt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpireExt.ThemeName = "ControlDefault";
            this.lblExpireExt.ToolTipText = null;
            // 
            // scExpireDays
            // 
            this.scExpireDays.AutoSize = false;
            this.scExpireDays.Disabled = false;
            this.scExpireDays.EnableNullValueInput = true;
            this.scExpireDays.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scExpireDays.Location = new System.Drawing.Point(244, 20);
            this.scExpireDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scExpireDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scExpireDays.Name = "scExpireDays";
            this.scExpireDays.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scExpireDays.ShowUpDownButtons = false;
            this.scExpireDays.Size = new System.Drawing.Size(42, 20);
            this.scExpireDays.TabIndex = 1;
            this.scExpireDays.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scExpireDays.ToolTipText = null;
            this.scExpireDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // scExpireAge
            // 
            this.scExpireAge.AutoSize = false;
            this.scExpireAge.Disabled = false;
            this.scExpireAge.EnableNullValueInput = true;
            this.scExpireAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scExpireAge.Location = new System.Drawing.Point(244, 75);
            this.scExpireAge.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scExpireAge.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scExpireAge.Name = "scExpireAge";
            this.scExpireAge.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scExpireAge.ShowUpDownButtons = false;
            this.scExpireAge.Size = new System.Drawing.Size(42, 20);
            this.scExpireAge.TabIndex = 2;
            this.scExpireAge.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scExpireAge.ToolTipText = null;
            this.scExpireAge.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = false;
            this.lblDays.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(152, 76);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(43, 18);
            this.lblDays.TabIndex = 202;
            this.lblDays.Text = "Day(s)";
            this.lblDays.ThemeName = "ControlDefault";
            this.lblDays.ToolTipText = null;
            // 
            // lblGracePeriod
            // 
            this.lblGracePeriod.AutoSize = false;
            this.lblGracePeriod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGracePeriod.ForeColor = System.Drawing.Color.Black;
            this.lblGracePeriod.Location = new System.Drawing.Point(5, 73);
            this.lblGracePeriod.Name = "lblGracePeriod";
            this.lblGracePeriod.Size = new System.Drawing.Size(75, 20);
            this.lblGracePeriod.TabIndex = 195;
            this.lblGracePeriod.Text = "Grace Period";
            this.lblGracePeriod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGracePeriod.ThemeName = "ControlDefault";
            this.lblGracePeriod.ToolTipText = null;
            // 
            // scGracePeriod
            // 
            this.scGracePeriod.AutoSize = false;
            this.scGracePeriod.Disabled = false;
            this.scGracePeriod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scGracePeriod.Location = new System.Drawing.Point(86, 74);
            this.scGracePeriod.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scGracePeriod.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.scGracePeriod.Name = "scGracePeriod";
            this.scGracePeriod.Size = new System.Drawing.Size(63, 20);
            this.scGracePeriod.TabIndex = 4;
            this.scGracePeriod.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scGracePeriod.ToolTipText = null;
            // 
            // lblNextStatus
            // 
            this.lblNextStatus.AutoSize = false;
            this.lblNextStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNextStatus.ForeColor = System.Drawing.Color.Black;
            this.lblNextStatus.Location = new System.Drawing.Point(5, 47);
            this.lblNextStatus.Name = "lblNextStatus";
            this.lblNextStatus.Size = new System.Drawing.Size(75, 20);
            this.lblNextStatus.TabIndex = 193;
            this.lblNextStatus.Text = "Next Status";
            this.lblNextStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNextStatus.ThemeName = "ControlDefault";
            this.lblNextStatus.ToolTipText = null;
            // 
            // ddNextStatus
            // 
            this.ddNextStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddNextStatus.AutoSelectDefaultWhenCleared = true;
            this.ddNextStatus.AutoSize = false;
            this.ddNextStatus.DefaultItemsCountInDropDown = 20;
            this.ddNextStatus.Disabled = false;
            this.ddNextStatus.DropDownAnimationEnabled = true;
            this.ddNextStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddNextStatus.Location = new System.Drawing.Point(86, 47);
            this.ddNextStatus.MaxDropDownItems = 20;
            this.ddNextStatus.Name = "ddNextStatus";
            this.ddNextStatus.Size = new System.Drawing.Size(200, 20);
            this.ddNextStatus.TabIndex = 3;
            this.ddNextStatus.ThemeName = "ControlDefault";
            this.ddNextStatus.ToolTipText = null;
            // 
            // lblExpirationRule
            // 
            this.lblExpirationRule.AutoSize = false;
            this.lblExpirationRule.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblExpirationRule.ForeColor = System.Drawing.Color.Black;
            this.lblExpirationRule.Location = new System.Drawing.Point(5, 21);
            this.lblExpirationRule.Name = "lblExpirationRule";
            this.lblExpirationRule.Size = new System.Drawing.Size(75, 20);
            this.lblExpirationRule.TabIndex = 191;
            this.lblExpirationRule.Text = "Expire On";
            this.lblExpirationRule.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExpirationRule.ThemeName = "ControlDefault";
            this.lblExpirationRule.ToolTipText = null;
            // 
            // ddExpirationRule
            // 
            this.ddExpirationRule.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddExpirationRule.AutoSelectDefaultWhenCleared = true;
            this.ddExpirationRule.AutoSize = false;
            this.ddExpirationRule.DefaultItemsCountInDropDown = 20;
            this.ddExpirationRule.Disabled = false;
            this.ddExpirationRule.DropDownAnimationEnabled = true;
            this.ddExpirationRule.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddExpirationRule.Location = new System.Drawing.Point(86, 21);
            this.ddExpirationRule.MaxDropDownItems = 20;
            this.ddExpirationRule.Name = "ddExpirationRule";
            this.ddExpirationRule.Size = new System.Drawing.Size(109, 20);
            this.ddExpirationRule.TabIndex = 0;
            this.ddExpirationRule.ThemeName = "ControlDefault";
            this.ddExpirationRule.ToolTipText = null;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(6, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 18);
            this.lblStatus.TabIndex = 199;
            this.lblStatus.Text = "Status";
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblHide
            // 
            this.lblHide.AutoSize = false;
            this.lblHide.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHide.ForeColor = System.Drawing.Color.Black;
            this.lblHide.Location = new System.Drawing.Point(517, 177);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(63, 20);
            this.lblHide.TabIndex = 201;
            this.lblHide.Text = "Hide";
            this.lblHide.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHide.ThemeName = "ControlDefault";
            this.lblHide.ToolTipText = null;
            // 
            // tgIsHidden
            // 
            this.tgIsHidden.AllowAnimation = false;
            this.tgIsHidden.Disabled = false;
            this.tgIsHidden.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIsHidden.Location = new System.Drawing.Point(586, 177);
            this.tgIsHidden.Name = "tgIsHidden";
            this.tgIsHidden.OffText = "NO";
            this.tgIsHidden.OnText = "YES";
            this.tgIsHidden.Size = new System.Drawing.Size(50, 20);
            this.tgIsHidden.SwitchElasticity = 0.2D;
            this.tgIsHidden.TabIndex = 9;
            this.tgIsHidden.ThemeName = "ControlDefault";
            this.tgIsHidden.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgIsHidden.ToolTipText = null;
            this.tgIsHidden.Value = false;
            // 
            // mtGroupBox1
            // 
            this.mtGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mtGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.mtGroupBox1.Controls.Add(this.lblCustomAmt);
            this.mtGroupBox1.Controls.Add(this.lblYearlyDues);
            this.mtGroupBox1.Controls.Add(this.ddProrateType);
            this.mtGroupBox1.Controls.Add(this.lblProrateType);
            this.mtGroupBox1.Controls.Add(this.emYearlyDues);
            this.mtGroupBox1.Controls.Add(this.emCustomAmount);
            this.mtGroupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtGroupBox1.HeaderText = "Dues";
            this.mtGroupBox1.Location = new System.Drawing.Point(6, 142);
            this.mtGroupBox1.Name = "mtGroupBox1";
            this.mtGroupBox1.Size = new System.Drawing.Size(317, 75);
            this.mtGroupBox1.TabIndex = 3;
            this.mtGroupBox1.Text = "Dues";
            this.mtGroupBox1.ThemeName = "ControlDefault";
            // 
            // lblCustomAmt
            // 
            this.lblCustomAmt.AutoSize = false;
            this.lblCustomAmt.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomAmt.Location = new System.Drawing.Point(197, 27);
            this.lblCustomAmt.Name = "lblCustomAmt";
            this.lblCustomAmt.Size = new System.Drawing.Size(81, 18);
            this.lblCustomAmt.TabIndex = 198;
            this.lblCustomAmt.Text = "Custom Amt";
            this.lblCustomAmt.ThemeName = "ControlDefault";
            this.lblCustomAmt.ToolTipText = null;
            // 
            // mtGroupBox2
            // 
            this.mtGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mtGroupBox2.Controls.Add(this.lblIncludeOnReports);
            this.mtGroupBox2.Controls.Add(this.lblType);
            this.mtGroupBox2.Controls.Add(this.lblMailings);
            this.mtGroupBox2.Controls.Add(this.ddAssociations);
            this.mtGroupBox2.Controls.Add(this.tgActiveMemberType);
            this.mtGroupBox2.Controls.Add(this.lblAssociations);
            this.mtGroupBox2.Controls.Add(this.tgIncludeMailings);
            this.mtGroupBox2.Controls.Add(this.tgIncludeReports);
            this.mtGroupBox2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtGroupBox2.HeaderText = "General Behavior";
            this.mtGroupBox2.Location = new System.Drawing.Point(6, 30);
            this.mtGroupBox2.Name = "mtGroupBox2";
            this.mtGroupBox2.Size = new System.Drawing.Size(317, 106);
            this.mtGroupBox2.TabIndex = 2;
            this.mtGroupBox2.Text = "General Behavior";
            // 
            // mtGroupBox3
            // 
            this.mtGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mtGroupBox3.Controls.Add(this.lblExpireExt);
            this.mtGroupBox3.Controls.Add(this.lblExpirationRule);
            this.mtGroupBox3.Controls.Add(this.scExpireDays);
            this.mtGroupBox3.Controls.Add(this.ddExpirationRule);
            this.mtGroupBox3.Controls.Add(this.scExpireAge);
            this.mtGroupBox3.Controls.Add(this.ddNextStatus);
            this.mtGroupBox3.Controls.Add(this.lblDays);
            this.mtGroupBox3.Controls.Add(this.lblNextStatus);
            this.mtGroupBox3.Controls.Add(this.lblGracePeriod);
            this.mtGroupBox3.Controls.Add(this.scGracePeriod);
            this.mtGroupBox3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtGroupBox3.HeaderText = "Expiration Behavior";
            this.mtGroupBox3.Location = new System.Drawing.Point(329, 30);
            this.mtGroupBox3.Name = "mtGroupBox3";
            this.mtGroupBox3.Size = new System.Drawing.Size(311, 106);
            this.mtGroupBox3.TabIndex = 4;
            this.mtGroupBox3.Text = "Expiration Behavior";
            // 
            // StatusChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtGroupBox3);
            this.Controls.Add(this.mtGroupBox2);
            this.Controls.Add(this.mtGroupBox1);
            this.Controls.Add(this.scAttendanceLimit);
            this.Controls.Add(this.lblMaxAttendance);
            this.Controls.Add(this.lblHide);
            this.Controls.Add(this.tgIsHidden);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblDisplayCode);
            this.Controls.Add(this.tbDisplayCode);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.tbStatusName);
            this.Name = "StatusChildUserControl";
            this.Size = new System.Drawing.Size(643, 233);
            ((System.ComponentModel.ISupportInitialize)(this.tbStatusName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssociations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddProrateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeOnReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActiveMemberType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scAttendanceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAttendance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProrateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCustomAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emYearlyDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYearlyDues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scExpireDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scExpireAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGracePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGracePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNextStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNextStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpirationRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddExpirationRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsHidden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox1)).EndInit();
            this.mtGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox2)).EndInit();
            this.mtGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtGroupBox3)).EndInit();
            this.mtGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtTextBoxControl tbStatusName;
        private Shared.CustomControls.MtToggle tgIsDefault;
        private Shared.CustomControls.MtLabel lblDefault;
        private Shared.CustomControls.MtLabel lblDisplayCode;
        private Shared.CustomControls.MtTextBoxControl tbDisplayCode;
        private Shared.CustomControls.MtLabel lblType;
        private Shared.CustomControls.MtComboBox ddAssociations;
        private Shared.CustomControls.MtLabel lblAssociations;
        private Shared.CustomControls.MtToggle tgIncludeReports;
        private Shared.CustomControls.MtToggle tgIncludeMailings;
        private Shared.CustomControls.MtComboBox ddProrateType;
        private Shared.CustomControls.MtLabel lblMailings;
        private Shared.CustomControls.MtSpinControl scAttendanceLimit;
        private Shared.CustomControls.MtLabel lblMaxAttendance;
        private Shared.CustomControls.MtLabel lblIncludeOnReports;
        private Shared.CustomControls.MtToggle tgActiveMemberType;
        private Shared.CustomControls.MtLabel lblProrateType;
        private Shared.CustomControls.MtMaskedEditBox emCustomAmount;
        private Shared.CustomControls.MtMaskedEditBox emYearlyDues;
        private Shared.CustomControls.MtLabel lblYearlyDues;
        private Shared.CustomControls.MtLabelTitle lblDays;
        private Shared.CustomControls.MtLabel lblGracePeriod;
        private Shared.CustomControls.MtSpinControl scGracePeriod;
        private Shared.CustomControls.MtLabel lblNextStatus;
        private Shared.CustomControls.MtComboBox ddNextStatus;
        private Shared.CustomControls.MtLabel lblExpirationRule;
        private Shared.CustomControls.MtComboBox ddExpirationRule;
        private Shared.CustomControls.MtLabelTitle lblStatus;
        private Shared.CustomControls.MtLabel lblHide;
        private Shared.CustomControls.MtToggle tgIsHidden;
        private Shared.CustomControls.MtSpinControl scExpireAge;
        private Shared.CustomControls.MtSpinControl scExpireDays;
        private Shared.CustomControls.MtLabel lblExpireExt;
        private Shared.CustomControls.MtGroupBox mtGroupBox1;
        private Shared.CustomControls.MtLabelTitle lblCustomAmt;
        private Shared.CustomControls.MtGroupBox mtGroupBox2;
        private Shared.CustomControls.MtGroupBox mtGroupBox3;
    }
}
