namespace prironor.Client.Common.Views
{
	partial class TestView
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestView));
            this.waitingBarIndicatorElement1 = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
            this.btnMiscTest = new prironor.Shared.CustomControls.MtButton();
            this.btnNameTester = new prironor.Shared.CustomControls.MtButton();
            this.btnReload = new prironor.Shared.CustomControls.MtButton();
            this.btnLoad = new prironor.Shared.CustomControls.MtButton();
            this.mtLabel11 = new prironor.Shared.CustomControls.MtLabel();
            this.lblButton = new prironor.Shared.CustomControls.MtLabel();
            this.btnButton = new prironor.Shared.CustomControls.MtButton();
            this.scSpinNoArrows = new prironor.Shared.CustomControls.MtSpinControl();
            this.radWaitingBar2 = new Telerik.WinControls.UI.RadWaitingBar();
            this.mtLabel2 = new prironor.Shared.CustomControls.MtLabel();
            this.ddCheckListbox = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.dtDate = new prironor.Shared.CustomControls.MtDateBox();
            this.ddComboBox = new prironor.Shared.CustomControls.MtComboBox();
            this.scSpinWithArrows = new prironor.Shared.CustomControls.MtSpinControl();
            this.mtLabel10 = new prironor.Shared.CustomControls.MtLabel();
            this.emTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.mtLabel9 = new prironor.Shared.CustomControls.MtLabel();
            this.tbTextBox = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.emCurrencyMask = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.tgToggle = new prironor.Shared.CustomControls.MtToggle();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.mtLabel8 = new prironor.Shared.CustomControls.MtLabel();
            this.emNumericMask = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.mtLabel7 = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel3 = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel6 = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel4 = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel5 = new prironor.Shared.CustomControls.MtLabel();
            this.btnToggle = new prironor.Shared.CustomControls.MtButton();
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.gbGroupBox = new prironor.Shared.CustomControls.MtGroupBox();
            this.mtTextBoxControl1 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.mtCheckbox1 = new prironor.Shared.CustomControls.MtCheckbox();
            this.PageStripView = new prironor.Shared.CustomControls.MtPageStripView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.PageView = new prironor.Shared.CustomControls.MtPageView();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewPage4 = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnBusyOn = new prironor.Shared.CustomControls.MtButton();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarButton1 = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarButton2 = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarButton3 = new Telerik.WinControls.UI.CommandBarButton();
            this.mtImageButton1 = new prironor.Shared.CustomControls.MtImageButton();
            this.mtImageButtonField1 = new prironor.Shared.CustomControls.MtImageButtonField();
            ((System.ComponentModel.ISupportInitialize)(this.btnMiscTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNameTester)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSpinNoArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCheckListbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSpinWithArrows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCurrencyMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumericMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGroupBox)).BeginInit();
            this.gbGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtTextBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtCheckbox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageStripView)).BeginInit();
            this.PageStripView.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
            this.PageView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBusyOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtImageButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtImageButtonField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // waitingBarIndicatorElement1
            // 
            this.waitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement1.Name = "waitingBarIndicatorElement1";
            this.waitingBarIndicatorElement1.StretchHorizontally = false;
            this.waitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // btnMiscTest
            // 
            this.btnMiscTest.CausesValidation = false;
            this.btnMiscTest.Disabled = false;
            this.btnMiscTest.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnMiscTest.Hidden = false;
            this.btnMiscTest.Location = new System.Drawing.Point(27, 175);
            this.btnMiscTest.Name = "btnMiscTest";
            this.btnMiscTest.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnMiscTest.Size = new System.Drawing.Size(110, 24);
            this.btnMiscTest.TabIndex = 76;
            this.btnMiscTest.Text = "Misc Test";
            this.btnMiscTest.ThemeName = "ControlDefault";
            this.btnMiscTest.ToolTipText = "";
            // 
            // btnNameTester
            // 
            this.btnNameTester.CausesValidation = false;
            this.btnNameTester.Disabled = false;
            this.btnNameTester.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnNameTester.Hidden = false;
            this.btnNameTester.Location = new System.Drawing.Point(27, 205);
            this.btnNameTester.Name = "btnNameTester";
            this.btnNameTester.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnNameTester.Size = new System.Drawing.Size(110, 24);
            this.btnNameTester.TabIndex = 75;
            this.btnNameTester.Text = "Name Tester";
            this.btnNameTester.ThemeName = "ControlDefault";
            this.btnNameTester.ToolTipText = "";
            // 
            // btnReload
            // 
            this.btnReload.CausesValidation = false;
            this.btnReload.Disabled = false;
            this.btnReload.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnReload.Hidden = false;
            this.btnReload.Location = new System.Drawing.Point(27, 139);
            this.btnReload.Name = "btnReload";
            this.btnReload.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnReload.Size = new System.Drawing.Size(110, 24);
            this.btnReload.TabIndex = 74;
            this.btnReload.Text = "Reload";
            this.btnReload.ThemeName = "ControlDefault";
            this.btnReload.ToolTipText = "";
            // 
            // btnLoad
            // 
            this.btnLoad.CausesValidation = false;
            this.btnLoad.Disabled = false;
            this.btnLoad.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoad.Hidden = false;
            this.btnLoad.Location = new System.Drawing.Point(27, 109);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLoad.Size = new System.Drawing.Size(110, 24);
            this.btnLoad.TabIndex = 73;
            this.btnLoad.Text = "Load";
            this.btnLoad.ThemeName = "ControlDefault";
            this.btnLoad.ToolTipText = "";
            // 
            // mtLabel11
            // 
            this.mtLabel11.AutoSize = false;
            this.mtLabel11.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel11.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel11.Location = new System.Drawing.Point(204, 353);
            this.mtLabel11.Name = "mtLabel11";
            this.mtLabel11.Size = new System.Drawing.Size(151, 20);
            this.mtLabel11.TabIndex = 72;
            this.mtLabel11.Text = "RadCheckedDropdownList";
            this.mtLabel11.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel11.ThemeName = "ControlDefault";
            this.mtLabel11.ToolTipText = null;
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = false;
            this.lblButton.BackColor = System.Drawing.Color.Transparent;
            this.lblButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblButton.Location = new System.Drawing.Point(250, 293);
            this.lblButton.Name = "lblButton";
            this.lblButton.Size = new System.Drawing.Size(100, 20);
            this.lblButton.TabIndex = 71;
            this.lblButton.Text = "MtButton";
            this.lblButton.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblButton.ThemeName = "ControlDefault";
            this.lblButton.ToolTipText = null;
            // 
            // btnButton
            // 
            this.btnButton.CausesValidation = false;
            this.btnButton.Disabled = false;
            this.btnButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnButton.Hidden = false;
            this.btnButton.Location = new System.Drawing.Point(356, 291);
            this.btnButton.Name = "btnButton";
            this.btnButton.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnButton.Size = new System.Drawing.Size(110, 24);
            this.btnButton.TabIndex = 70;
            this.btnButton.Text = "mtButton1";
            this.btnButton.ThemeName = "ControlDefault";
            this.btnButton.ToolTipText = "";
            // 
            // scSpinNoArrows
            // 
            this.scSpinNoArrows.AutoSize = false;
            this.scSpinNoArrows.BackColor = System.Drawing.Color.GhostWhite;
            this.scSpinNoArrows.Disabled = false;
            this.scSpinNoArrows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scSpinNoArrows.Location = new System.Drawing.Point(433, 189);
            this.scSpinNoArrows.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scSpinNoArrows.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.scSpinNoArrows.Name = "scSpinNoArrows";
            this.scSpinNoArrows.ShowUpDownButtons = false;
            this.scSpinNoArrows.Size = new System.Drawing.Size(66, 20);
            this.scSpinNoArrows.TabIndex = 69;
            this.scSpinNoArrows.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scSpinNoArrows.ThemeName = "ControlDefault";
            this.scSpinNoArrows.ToolTipText = null;
            // 
            // radWaitingBar2
            // 
            this.radWaitingBar2.Location = new System.Drawing.Point(356, 393);
            this.radWaitingBar2.Name = "radWaitingBar2";
            this.radWaitingBar2.ShowText = true;
            this.radWaitingBar2.Size = new System.Drawing.Size(180, 24);
            this.radWaitingBar2.TabIndex = 68;
            this.radWaitingBar2.Text = "Please Wait";
            this.radWaitingBar2.ThemeName = "ControlDefault";
            this.radWaitingBar2.WaitingIndicators.Add(this.waitingBarIndicatorElement1);
            this.radWaitingBar2.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.Throbber;
            ((Telerik.WinControls.UI.WaitingBarSeparatorElement)(this.radWaitingBar2.GetChildAt(0).GetChildAt(0).GetChildAt(0))).Dash = false;
            // 
            // mtLabel2
            // 
            this.mtLabel2.AutoSize = false;
            this.mtLabel2.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel2.Location = new System.Drawing.Point(250, 79);
            this.mtLabel2.Name = "mtLabel2";
            this.mtLabel2.Size = new System.Drawing.Size(100, 20);
            this.mtLabel2.TabIndex = 53;
            this.mtLabel2.Text = "MtDateBox";
            this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel2.ThemeName = "ControlDefault";
            this.mtLabel2.ToolTipText = null;
            // 
            // ddCheckListbox
            // 
            this.ddCheckListbox.DropDownAnimationEnabled = true;
            this.ddCheckListbox.Location = new System.Drawing.Point(361, 353);
            this.ddCheckListbox.Name = "ddCheckListbox";
            this.ddCheckListbox.Size = new System.Drawing.Size(175, 20);
            this.ddCheckListbox.TabIndex = 67;
            // 
            // dtDate
            // 
            this.dtDate.AutoSize = false;
            this.dtDate.BackColor = System.Drawing.Color.GhostWhite;
            this.dtDate.Disabled = false;
            this.dtDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDate.Location = new System.Drawing.Point(356, 79);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(95, 22);
            this.dtDate.TabIndex = 45;
            this.dtDate.TabStop = false;
            this.dtDate.Text = "10/10/2022";
            this.dtDate.ThemeName = "ControlDefault";
            this.dtDate.ToolTipText = null;
            this.dtDate.Value = new System.DateTime(2022, 10, 10, 8, 45, 7, 549);
            // 
            // ddComboBox
            // 
            this.ddComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddComboBox.AutoSelectDefaultWhenCleared = true;
            this.ddComboBox.AutoSize = false;
            this.ddComboBox.BackColor = System.Drawing.Color.GhostWhite;
            this.ddComboBox.DefaultItemsCountInDropDown = 20;
            this.ddComboBox.Disabled = false;
            this.ddComboBox.DropDownAnimationEnabled = true;
            this.ddComboBox.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddComboBox.Location = new System.Drawing.Point(356, 135);
            this.ddComboBox.MaxDropDownItems = 20;
            this.ddComboBox.Name = "ddComboBox";
            this.ddComboBox.Size = new System.Drawing.Size(180, 20);
            this.ddComboBox.TabIndex = 46;
            this.ddComboBox.ThemeName = "ControlDefault";
            this.ddComboBox.ToolTipText = null;
            // 
            // scSpinWithArrows
            // 
            this.scSpinWithArrows.AutoSize = false;
            this.scSpinWithArrows.BackColor = System.Drawing.Color.GhostWhite;
            this.scSpinWithArrows.Disabled = false;
            this.scSpinWithArrows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scSpinWithArrows.Location = new System.Drawing.Point(356, 189);
            this.scSpinWithArrows.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scSpinWithArrows.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.scSpinWithArrows.Name = "scSpinWithArrows";
            this.scSpinWithArrows.Size = new System.Drawing.Size(66, 20);
            this.scSpinWithArrows.TabIndex = 47;
            this.scSpinWithArrows.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scSpinWithArrows.ThemeName = "ControlDefault";
            this.scSpinWithArrows.ToolTipText = null;
            // 
            // mtLabel10
            // 
            this.mtLabel10.AutoSize = false;
            this.mtLabel10.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel10.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel10.Location = new System.Drawing.Point(215, 327);
            this.mtLabel10.Name = "mtLabel10";
            this.mtLabel10.Size = new System.Drawing.Size(135, 20);
            this.mtLabel10.TabIndex = 64;
            this.mtLabel10.Text = "MtImageButton";
            this.mtLabel10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel10.ThemeName = "ControlDefault";
            this.mtLabel10.ToolTipText = null;
            // 
            // emTime
            // 
            this.emTime.AutoSize = false;
            this.emTime.BackColor = System.Drawing.Color.GhostWhite;
            this.emTime.Disabled = false;
            this.emTime.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emTime.Location = new System.Drawing.Point(356, 107);
            this.emTime.Mask = "hh:mm tt";
            this.emTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emTime.Name = "emTime";
            this.emTime.NullText = "00:00";
            this.emTime.Size = new System.Drawing.Size(71, 22);
            this.emTime.TabIndex = 48;
            this.emTime.TabStop = false;
            this.emTime.Text = "09:24 PM";
            this.emTime.ThemeName = "ControlDefault";
            this.emTime.ToolTipText = null;
            // 
            // mtLabel9
            // 
            this.mtLabel9.AutoSize = false;
            this.mtLabel9.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel9.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel9.Location = new System.Drawing.Point(401, 327);
            this.mtLabel9.Name = "mtLabel9";
            this.mtLabel9.Size = new System.Drawing.Size(135, 20);
            this.mtLabel9.TabIndex = 63;
            this.mtLabel9.Text = "MtImageButtonField";
            this.mtLabel9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel9.ThemeName = "ControlDefault";
            this.mtLabel9.ToolTipText = null;
            // 
            // tbTextBox
            // 
            this.tbTextBox.BackColor = System.Drawing.Color.GhostWhite;
            this.tbTextBox.Disabled = false;
            this.tbTextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbTextBox.IsReadOnlyMt = false;
            this.tbTextBox.Location = new System.Drawing.Point(356, 215);
            this.tbTextBox.MaxLength = 100;
            this.tbTextBox.Name = "tbTextBox";
            this.tbTextBox.ShowNullText = true;
            this.tbTextBox.Size = new System.Drawing.Size(100, 20);
            this.tbTextBox.TabIndex = 49;
            this.tbTextBox.ThemeName = "ControlDefault";
            this.tbTextBox.ToolTipText = null;
            // 
            // emCurrencyMask
            // 
            this.emCurrencyMask.AutoSize = false;
            this.emCurrencyMask.BackColor = System.Drawing.Color.GhostWhite;
            this.emCurrencyMask.Disabled = false;
            this.emCurrencyMask.EnableNullValueInput = true;
            this.emCurrencyMask.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emCurrencyMask.Location = new System.Drawing.Point(433, 162);
            this.emCurrencyMask.Mask = "C";
            this.emCurrencyMask.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emCurrencyMask.Name = "emCurrencyMask";
            this.emCurrencyMask.Size = new System.Drawing.Size(71, 20);
            this.emCurrencyMask.TabIndex = 62;
            this.emCurrencyMask.TabStop = false;
            this.emCurrencyMask.Text = "$0.00";
            this.emCurrencyMask.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emCurrencyMask.ToolTipText = null;
            // 
            // tgToggle
            // 
            this.tgToggle.AllowAnimation = false;
            this.tgToggle.Disabled = false;
            this.tgToggle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgToggle.Location = new System.Drawing.Point(356, 241);
            this.tgToggle.Name = "tgToggle";
            this.tgToggle.OffText = "NO";
            this.tgToggle.OnText = "YES";
            this.tgToggle.Size = new System.Drawing.Size(50, 20);
            this.tgToggle.SwitchElasticity = 0.2D;
            this.tgToggle.TabIndex = 50;
            this.tgToggle.ThemeName = "ControlDefault";
            this.tgToggle.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgToggle.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(250, 267);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(100, 20);
            this.mtLabel1.TabIndex = 61;
            this.mtLabel1.Text = "MtSeparatorHoriz";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(356, 275);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(237, 3);
            this.mtSeparatorHorz1.TabIndex = 60;
            // 
            // mtLabel8
            // 
            this.mtLabel8.AutoSize = false;
            this.mtLabel8.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel8.Location = new System.Drawing.Point(215, 107);
            this.mtLabel8.Name = "mtLabel8";
            this.mtLabel8.Size = new System.Drawing.Size(135, 20);
            this.mtLabel8.TabIndex = 59;
            this.mtLabel8.Text = "MtMaskedTimeBox";
            this.mtLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel8.ThemeName = "ControlDefault";
            this.mtLabel8.ToolTipText = null;
            // 
            // emNumericMask
            // 
            this.emNumericMask.AutoSize = false;
            this.emNumericMask.BackColor = System.Drawing.Color.GhostWhite;
            this.emNumericMask.Disabled = false;
            this.emNumericMask.EnableNullValueInput = true;
            this.emNumericMask.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emNumericMask.Location = new System.Drawing.Point(356, 162);
            this.emNumericMask.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emNumericMask.Name = "emNumericMask";
            this.emNumericMask.Size = new System.Drawing.Size(71, 20);
            this.emNumericMask.TabIndex = 52;
            this.emNumericMask.TabStop = false;
            this.emNumericMask.Text = "0";
            this.emNumericMask.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emNumericMask.ToolTipText = null;
            // 
            // mtLabel7
            // 
            this.mtLabel7.AutoSize = false;
            this.mtLabel7.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel7.Location = new System.Drawing.Point(250, 241);
            this.mtLabel7.Name = "mtLabel7";
            this.mtLabel7.Size = new System.Drawing.Size(100, 20);
            this.mtLabel7.TabIndex = 56;
            this.mtLabel7.Text = "MtToggle";
            this.mtLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel7.ThemeName = "ControlDefault";
            this.mtLabel7.ToolTipText = null;
            // 
            // mtLabel3
            // 
            this.mtLabel3.AutoSize = false;
            this.mtLabel3.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel3.Location = new System.Drawing.Point(250, 135);
            this.mtLabel3.Name = "mtLabel3";
            this.mtLabel3.Size = new System.Drawing.Size(100, 20);
            this.mtLabel3.TabIndex = 57;
            this.mtLabel3.Text = "MtComboBox";
            this.mtLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel3.ThemeName = "ControlDefault";
            this.mtLabel3.ToolTipText = null;
            // 
            // mtLabel6
            // 
            this.mtLabel6.AutoSize = false;
            this.mtLabel6.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel6.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel6.Location = new System.Drawing.Point(250, 215);
            this.mtLabel6.Name = "mtLabel6";
            this.mtLabel6.Size = new System.Drawing.Size(100, 20);
            this.mtLabel6.TabIndex = 58;
            this.mtLabel6.Text = "MtTextBoxControl";
            this.mtLabel6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel6.ThemeName = "ControlDefault";
            this.mtLabel6.ToolTipText = null;
            // 
            // mtLabel4
            // 
            this.mtLabel4.AutoSize = false;
            this.mtLabel4.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel4.Location = new System.Drawing.Point(250, 163);
            this.mtLabel4.Name = "mtLabel4";
            this.mtLabel4.Size = new System.Drawing.Size(100, 20);
            this.mtLabel4.TabIndex = 54;
            this.mtLabel4.Text = "MtMaskedEditBox";
            this.mtLabel4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel4.ThemeName = "ControlDefault";
            this.mtLabel4.ToolTipText = null;
            // 
            // mtLabel5
            // 
            this.mtLabel5.AutoSize = false;
            this.mtLabel5.BackColor = System.Drawing.Color.Transparent;
            this.mtLabel5.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel5.Location = new System.Drawing.Point(250, 189);
            this.mtLabel5.Name = "mtLabel5";
            this.mtLabel5.Size = new System.Drawing.Size(100, 20);
            this.mtLabel5.TabIndex = 55;
            this.mtLabel5.Text = "MtSpinControl";
            this.mtLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel5.ThemeName = "ControlDefault";
            this.mtLabel5.ToolTipText = null;
            // 
            // btnToggle
            // 
            this.btnToggle.CausesValidation = false;
            this.btnToggle.Disabled = false;
            this.btnToggle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnToggle.Hidden = false;
            this.btnToggle.Location = new System.Drawing.Point(27, 79);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnToggle.Size = new System.Drawing.Size(110, 24);
            this.btnToggle.TabIndex = 77;
            this.btnToggle.Text = "Disable";
            this.btnToggle.ThemeName = "ControlDefault";
            this.btnToggle.ToolTipText = "";
            // 
            // gvMain
            // 
            this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gvMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvMain.Location = new System.Drawing.Point(655, 163);
            // 
            // 
            // 
            this.gvMain.MasterTemplate.AllowAddNewRow = false;
            this.gvMain.MasterTemplate.AllowCellContextMenu = false;
            this.gvMain.MasterTemplate.AllowColumnChooser = false;
            this.gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AllowDeleteRow = false;
            this.gvMain.MasterTemplate.AllowDragToGroup = false;
            this.gvMain.MasterTemplate.AllowEditRow = false;
            this.gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AutoGenerateColumns = false;
            this.gvMain.MasterTemplate.ShowFilteringRow = false;
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new System.Drawing.Size(231, 144);
            this.gvMain.TabIndex = 78;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // gbGroupBox
            // 
            this.gbGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbGroupBox.Controls.Add(this.mtTextBoxControl1);
            this.gbGroupBox.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbGroupBox.HeaderText = "mtGroupBox1";
            this.gbGroupBox.Location = new System.Drawing.Point(655, 79);
            this.gbGroupBox.Name = "gbGroupBox";
            this.gbGroupBox.Size = new System.Drawing.Size(257, 75);
            this.gbGroupBox.TabIndex = 79;
            this.gbGroupBox.Text = "mtGroupBox1";
            // 
            // mtTextBoxControl1
            // 
            this.mtTextBoxControl1.BackColor = System.Drawing.Color.GhostWhite;
            this.mtTextBoxControl1.Disabled = false;
            this.mtTextBoxControl1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTextBoxControl1.IsReadOnlyMt = false;
            this.mtTextBoxControl1.Location = new System.Drawing.Point(69, 37);
            this.mtTextBoxControl1.MaxLength = 100;
            this.mtTextBoxControl1.Name = "mtTextBoxControl1";
            this.mtTextBoxControl1.ShowNullText = true;
            this.mtTextBoxControl1.Size = new System.Drawing.Size(162, 20);
            this.mtTextBoxControl1.TabIndex = 1;
            this.mtTextBoxControl1.Text = "Stuff";
            this.mtTextBoxControl1.ToolTipText = null;
            // 
            // mtCheckbox1
            // 
            this.mtCheckbox1.AutoSize = false;
            this.mtCheckbox1.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtCheckbox1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtCheckbox1.Location = new System.Drawing.Point(433, 241);
            this.mtCheckbox1.Name = "mtCheckbox1";
            this.mtCheckbox1.Size = new System.Drawing.Size(125, 20);
            this.mtCheckbox1.TabIndex = 80;
            this.mtCheckbox1.Text = "mtCheckbox1";
            this.mtCheckbox1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtCheckbox1.ThemeName = "ControlDefault";
            this.mtCheckbox1.ToolTipText = null;
            // 
            // PageStripView
            // 
            this.PageStripView.Controls.Add(this.radPageViewPage1);
            this.PageStripView.Controls.Add(this.radPageViewPage2);
            this.PageStripView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.PageStripView.Location = new System.Drawing.Point(655, 275);
            this.PageStripView.Margin = new System.Windows.Forms.Padding(0);
            this.PageStripView.Name = "PageStripView";
            this.PageStripView.SelectedPage = this.radPageViewPage1;
            this.PageStripView.Size = new System.Drawing.Size(223, 92);
            this.PageStripView.TabIndex = 81;
            this.PageStripView.ThemeName = "ControlDefault";
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.mtLabelTitle1);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(50F, 26F);
            this.radPageViewPage1.Location = new System.Drawing.Point(5, 30);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(213, 57);
            this.radPageViewPage1.Text = "Page 1";
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(39, 19);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(94, 18);
            this.mtLabelTitle1.TabIndex = 1;
            this.mtLabelTitle1.Text = "MtPageStripView";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(48F, 26F);
            this.radPageViewPage2.Location = new System.Drawing.Point(5, 30);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(213, 57);
            this.radPageViewPage2.Tag = "";
            this.radPageViewPage2.Text = "Page 2";
            // 
            // PageView
            // 
            this.PageView.Controls.Add(this.radPageViewPage3);
            this.PageView.Controls.Add(this.radPageViewPage4);
            this.PageView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.PageView.Location = new System.Drawing.Point(655, 383);
            this.PageView.Margin = new System.Windows.Forms.Padding(0);
            this.PageView.Name = "PageView";
            this.PageView.SelectedPage = this.radPageViewPage4;
            this.PageView.Size = new System.Drawing.Size(214, 99);
            this.PageView.TabIndex = 82;
            this.PageView.ThemeName = "ControlDefault";
            this.PageView.ViewMode = Telerik.WinControls.UI.PageViewMode.NavigationView;
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.Location = new System.Drawing.Point(1, 31);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Size = new System.Drawing.Size(212, 67);
            this.radPageViewPage3.Text = "radPageViewPage3";
            // 
            // radPageViewPage4
            // 
            this.radPageViewPage4.Location = new System.Drawing.Point(1, 31);
            this.radPageViewPage4.Name = "radPageViewPage4";
            this.radPageViewPage4.Size = new System.Drawing.Size(212, 67);
            this.radPageViewPage4.Text = "Page 1";
            // 
            // btnBusyOn
            // 
            this.btnBusyOn.CausesValidation = false;
            this.btnBusyOn.Disabled = false;
            this.btnBusyOn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnBusyOn.Hidden = false;
            this.btnBusyOn.Location = new System.Drawing.Point(27, 245);
            this.btnBusyOn.Name = "btnBusyOn";
            this.btnBusyOn.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnBusyOn.Size = new System.Drawing.Size(110, 24);
            this.btnBusyOn.TabIndex = 83;
            this.btnBusyOn.Text = "Busy On";
            this.btnBusyOn.ThemeName = "ControlDefault";
            this.btnBusyOn.ToolTipText = "";
            this.btnBusyOn.Click += new System.EventHandler(this.btnBusyOn_Click);
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar1.Size = new System.Drawing.Size(926, 69);
            this.radCommandBar1.TabIndex = 84;
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Name = "commandBarRowElement1";
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.commandBarButton1,
            this.commandBarButton2,
            this.commandBarButton3});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.Padding = new System.Windows.Forms.Padding(2);
            this.commandBarStripElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // commandBarButton1
            // 
            this.commandBarButton1.DisplayName = "commandBarButton1";
            this.commandBarButton1.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_24x24;
            this.commandBarButton1.Name = "commandBarButton1";
            this.commandBarButton1.Text = "commandBarButton1";
            // 
            // commandBarButton2
            // 
            this.commandBarButton2.DisplayName = "commandBarButton2";
            this.commandBarButton2.Image = global::prironor.Client.Common.Properties.Resources.LightBulb_32x32;
            this.commandBarButton2.Name = "commandBarButton2";
            this.commandBarButton2.Text = "commandBarButton2";
            // 
            // commandBarButton3
            // 
            this.commandBarButton3.DisplayName = "commandBarButton3";
            this.commandBarButton3.Image = global::prironor.Client.Common.Properties.Resources.UnderConstruction_32x32;
            this.commandBarButton3.Name = "commandBarButton3";
            this.commandBarButton3.Text = "commandBarButton3";
            // 
            // mtImageButton1
            // 
            this.mtImageButton1.BackColor = System.Drawing.Color.Transparent;
            this.mtImageButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mtImageButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.mtImageButton1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtImageButton1.Image = ((System.Drawing.Image)(resources.GetObject("mtImageButton1.Image")));
            this.mtImageButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mtImageButton1.Location = new System.Drawing.Point(356, 320);
            this.mtImageButton1.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.mtImageButton1.Name = "mtImageButton1";
            // 
            // 
            // 
            this.mtImageButton1.RootElement.EnableBorderHighlight = false;
            this.mtImageButton1.RootElement.EnableFocusBorder = false;
            this.mtImageButton1.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.mtImageButton1.Size = new System.Drawing.Size(27, 27);
            this.mtImageButton1.TabIndex = 65;
            this.mtImageButton1.Text = "mtImageButton1";
            this.mtImageButton1.ThemeName = "ControlDefault";
            this.mtImageButton1.ToolTipText = "";
            // 
            // mtImageButtonField1
            // 
            this.mtImageButtonField1.BackColor = System.Drawing.Color.Transparent;
            this.mtImageButtonField1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mtImageButtonField1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.mtImageButtonField1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtImageButtonField1.Image = ((System.Drawing.Image)(resources.GetObject("mtImageButtonField1.Image")));
            this.mtImageButtonField1.Location = new System.Drawing.Point(547, 327);
            this.mtImageButtonField1.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.mtImageButtonField1.Name = "mtImageButtonField1";
            this.mtImageButtonField1.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.mtImageButtonField1.Size = new System.Drawing.Size(22, 22);
            this.mtImageButtonField1.TabIndex = 66;
            this.mtImageButtonField1.Text = "mtImageButtonField1";
            this.mtImageButtonField1.ThemeName = "ControlDefault";
            this.mtImageButtonField1.ToolTipText = "";
            // 
            // TestView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(926, 480);
            this.Controls.Add(this.radCommandBar1);
            this.Controls.Add(this.btnBusyOn);
            this.Controls.Add(this.PageView);
            this.Controls.Add(this.PageStripView);
            this.Controls.Add(this.mtCheckbox1);
            this.Controls.Add(this.gvMain);
            this.Controls.Add(this.gbGroupBox);
            this.Controls.Add(this.btnToggle);
            this.Controls.Add(this.btnMiscTest);
            this.Controls.Add(this.btnNameTester);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.mtLabel11);
            this.Controls.Add(this.lblButton);
            this.Controls.Add(this.btnButton);
            this.Controls.Add(this.scSpinNoArrows);
            this.Controls.Add(this.radWaitingBar2);
            this.Controls.Add(this.mtLabel2);
            this.Controls.Add(this.ddCheckListbox);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.ddComboBox);
            this.Controls.Add(this.scSpinWithArrows);
            this.Controls.Add(this.mtImageButton1);
            this.Controls.Add(this.mtImageButtonField1);
            this.Controls.Add(this.mtLabel10);
            this.Controls.Add(this.emTime);
            this.Controls.Add(this.mtLabel9);
            this.Controls.Add(this.tbTextBox);
            this.Controls.Add(this.emCurrencyMask);
            this.Controls.Add(this.tgToggle);
            this.Controls.Add(this.mtLabel1);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.mtLabel8);
            this.Controls.Add(this.emNumericMask);
            this.Controls.Add(this.mtLabel7);
            this.Controls.Add(this.mtLabel3);
            this.Controls.Add(this.mtLabel6);
            this.Controls.Add(this.mtLabel4);
            this.Controls.Add(this.mtLabel5);
            this.Name = "TestView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestView";
            ((System.ComponentModel.ISupportInitialize)(this.btnMiscTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNameTester)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSpinNoArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCheckListbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSpinWithArrows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCurrencyMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNumericMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbGroupBox)).EndInit();
            this.gbGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtTextBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtCheckbox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageStripView)).EndInit();
            this.PageStripView.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
            this.PageView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBusyOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtImageButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtImageButtonField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private Telerik.WinControls.UI.WaitingBarIndicatorElement waitingBarIndicatorElement1;
		private prironor.Shared.CustomControls.MtButton btnMiscTest;
		private prironor.Shared.CustomControls.MtButton btnNameTester;
		private prironor.Shared.CustomControls.MtButton btnReload;
		private prironor.Shared.CustomControls.MtButton btnLoad;
		private prironor.Shared.CustomControls.MtLabel mtLabel11;
		private prironor.Shared.CustomControls.MtLabel lblButton;
		private prironor.Shared.CustomControls.MtButton btnButton;
		private prironor.Shared.CustomControls.MtSpinControl scSpinNoArrows;
		private Telerik.WinControls.UI.RadWaitingBar radWaitingBar2;
		private prironor.Shared.CustomControls.MtLabel mtLabel2;
		private Telerik.WinControls.UI.RadCheckedDropDownList ddCheckListbox;
		private prironor.Shared.CustomControls.MtDateBox dtDate;
		private prironor.Shared.CustomControls.MtComboBox ddComboBox;
		private prironor.Shared.CustomControls.MtSpinControl scSpinWithArrows;
		private prironor.Shared.CustomControls.MtImageButton mtImageButton1;
		private prironor.Shared.CustomControls.MtImageButtonField mtImageButtonField1;
		private prironor.Shared.CustomControls.MtLabel mtLabel10;
		private prironor.Shared.CustomControls.MtMaskedTimeBox emTime;
		private prironor.Shared.CustomControls.MtLabel mtLabel9;
		private prironor.Shared.CustomControls.MtTextBoxControl tbTextBox;
		private prironor.Shared.CustomControls.MtMaskedEditBox emCurrencyMask;
		private prironor.Shared.CustomControls.MtToggle tgToggle;
		private prironor.Shared.CustomControls.MtLabel mtLabel1;
		private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
		private prironor.Shared.CustomControls.MtLabel mtLabel8;
		private prironor.Shared.CustomControls.MtMaskedEditBox emNumericMask;
		private prironor.Shared.CustomControls.MtLabel mtLabel7;
		private prironor.Shared.CustomControls.MtLabel mtLabel3;
		private prironor.Shared.CustomControls.MtLabel mtLabel6;
		private prironor.Shared.CustomControls.MtLabel mtLabel4;
		private prironor.Shared.CustomControls.MtLabel mtLabel5;
		private prironor.Shared.CustomControls.MtButton btnToggle;
		private prironor.Shared.CustomControls.MtGrid gvMain;
		private prironor.Shared.CustomControls.MtGroupBox gbGroupBox;
		private prironor.Shared.CustomControls.MtTextBoxControl mtTextBoxControl1;
		private prironor.Shared.CustomControls.MtCheckbox mtCheckbox1;
		private prironor.Shared.CustomControls.MtPageStripView PageStripView;
		private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
		private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
		private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
		private prironor.Shared.CustomControls.MtPageView PageView;
		private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
		private Telerik.WinControls.UI.RadPageViewPage radPageViewPage4;
		private prironor.Shared.CustomControls.MtButton btnBusyOn;
		private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
		private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
		private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
		private Telerik.WinControls.UI.CommandBarButton commandBarButton1;
		private Telerik.WinControls.UI.CommandBarButton commandBarButton2;
		private Telerik.WinControls.UI.CommandBarButton commandBarButton3;
	}
}
