namespace prironor.Client.Common.UserControls.Activity
{
	partial class ActivityAttendancePostingsChildUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityAttendancePostingsChildUserControl));
			this.btnPrivateStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
			this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
			this.pbDuesCalculator = new prironor.Shared.CustomControls.MtImageButtonField();
			this.pbAssignNow = new prironor.Shared.CustomControls.MtImageButtonField();
			this.tbAmount = new prironor.Shared.CustomControls.MtMaskedEditBox();
			this.tbPrivateComments = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddPrintReceipt = new prironor.Shared.CustomControls.MtComboBox();
			this.tbBookNumber = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbReceiptNumber = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tbCheck = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddPaymentMethod = new prironor.Shared.CustomControls.MtComboBox();
			this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.ddDuesTypeId = new prironor.Shared.CustomControls.MtComboBox();
			this.dtDateRecognized = new prironor.Shared.CustomControls.MtDateBox();
			this.dtDatePosted = new prironor.Shared.CustomControls.MtDateBox();
			this.lblPrintReceipt = new prironor.Shared.CustomControls.MtLabel();
			this.lblPrivateComments = new prironor.Shared.CustomControls.MtLabel();
			this.lblComments = new prironor.Shared.CustomControls.MtLabel();
			this.lblReceiptBook = new prironor.Shared.CustomControls.MtLabel();
			this.lblReceiptNumber = new prironor.Shared.CustomControls.MtLabel();
			this.lblCheckNumber = new prironor.Shared.CustomControls.MtLabel();
			this.lblPaymentMethod = new prironor.Shared.CustomControls.MtLabel();
			this.lblAmount = new prironor.Shared.CustomControls.MtLabel();
			this.lblDuesTypeId = new prironor.Shared.CustomControls.MtLabel();
			this.lblDateRecognized = new prironor.Shared.CustomControls.MtLabel();
			this.lblDatePosted = new prironor.Shared.CustomControls.MtLabel();
			this.groupBox2 = new prironor.Shared.CustomControls.MtGroupBox();
			this.lblMaxAmt = new prironor.Shared.CustomControls.MtLabel();
			this.lblMinAmt = new prironor.Shared.CustomControls.MtLabel();
			this.lblMin = new prironor.Shared.CustomControls.MtLabel();
			this.lblMax = new prironor.Shared.CustomControls.MtLabel();
			this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
			((System.ComponentModel.ISupportInitialize)(this.btnPrivateStoredComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDuesCalculator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbAssignNow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPrintReceipt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBookNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbReceiptNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDuesTypeId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrintReceipt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReceiptBook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReceiptNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDuesTypeId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblMaxAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMax)).BeginInit();
			this.lblMax.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPrivateStoredComments
			// 
			this.btnPrivateStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrivateStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnPrivateStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnPrivateStoredComments.Image")));
			this.btnPrivateStoredComments.Location = new System.Drawing.Point(808, 136);
			this.btnPrivateStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnPrivateStoredComments.Name = "btnPrivateStoredComments";
			this.btnPrivateStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnPrivateStoredComments.Size = new System.Drawing.Size(22, 22);
			this.btnPrivateStoredComments.TabIndex = 101;
			this.btnPrivateStoredComments.Text = "loadStoredCommentButton2";
			this.btnPrivateStoredComments.ThemeName = "ControlDefault";
			this.btnPrivateStoredComments.ToolTipText = "";
			// 
			// btnStoredComments
			// 
			this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
			this.btnStoredComments.Location = new System.Drawing.Point(808, 60);
			this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnStoredComments.Name = "btnStoredComments";
			this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
			this.btnStoredComments.TabIndex = 100;
			this.btnStoredComments.Text = "loadStoredCommentButton1";
			this.btnStoredComments.ThemeName = "ControlDefault";
			this.btnStoredComments.ToolTipText = "";
			// 
			// pbDuesCalculator
			// 
			this.pbDuesCalculator.CausesValidation = false;
			this.pbDuesCalculator.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbDuesCalculator.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.pbDuesCalculator.Image = ((System.Drawing.Image)(resources.GetObject("pbDuesCalculator.Image")));
			this.pbDuesCalculator.Location = new System.Drawing.Point(186, 84);
			this.pbDuesCalculator.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.pbDuesCalculator.Name = "pbDuesCalculator";
			this.pbDuesCalculator.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.pbDuesCalculator.Size = new System.Drawing.Size(22, 22);
			this.pbDuesCalculator.TabIndex = 79;
			this.pbDuesCalculator.ThemeName = "ControlDefault";
			this.pbDuesCalculator.ToolTipText = "";
			// 
			// pbAssignNow
			// 
			this.pbAssignNow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbAssignNow.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.pbAssignNow.Image = ((System.Drawing.Image)(resources.GetObject("pbAssignNow.Image")));
			this.pbAssignNow.Location = new System.Drawing.Point(310, 189);
			this.pbAssignNow.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.pbAssignNow.Name = "pbAssignNow";
			this.pbAssignNow.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.pbAssignNow.Size = new System.Drawing.Size(22, 22);
			this.pbAssignNow.TabIndex = 99;
			this.pbAssignNow.ThemeName = "ControlDefault";
			this.pbAssignNow.ToolTipText = "";
			// 
			// tbAmount
			// 
			this.tbAmount.AutoSize = false;
			this.tbAmount.Location = new System.Drawing.Point(101, 86);
			this.tbAmount.Mask = "C";
			this.tbAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
			this.tbAmount.Name = "tbAmount";
			this.tbAmount.Size = new System.Drawing.Size(82, 18);
			this.tbAmount.TabIndex = 78;
			this.tbAmount.TabStop = false;
			this.tbAmount.Text = "$0.00";
			this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.tbAmount.ThemeName = "ControlDefault";
			// 
			// tbPrivateComments
			// 
			this.tbPrivateComments.AcceptsReturn = true;
			this.tbPrivateComments.AutoScroll = true;
			this.tbPrivateComments.IsReadOnlyMt = false;
			this.tbPrivateComments.Location = new System.Drawing.Point(516, 88);
			this.tbPrivateComments.MaxLength = 100;
			this.tbPrivateComments.Multiline = true;
			this.tbPrivateComments.Name = "tbPrivateComments";
			this.tbPrivateComments.ShowNullText = true;
			this.tbPrivateComments.Size = new System.Drawing.Size(289, 70);
			this.tbPrivateComments.TabIndex = 86;
			this.tbPrivateComments.ThemeName = "ControlDefault";
			// 
			// ddPrintReceipt
			// 
			this.ddPrintReceipt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddPrintReceipt.AutoSize = false;
			this.ddPrintReceipt.DefaultItemsCountInDropDown = 20;
			this.ddPrintReceipt.Location = new System.Drawing.Point(101, 165);
			this.ddPrintReceipt.MaxDropDownItems = 20;
			this.ddPrintReceipt.Name = "ddPrintReceipt";
			this.ddPrintReceipt.Size = new System.Drawing.Size(180, 20);
			this.ddPrintReceipt.TabIndex = 82;
			this.ddPrintReceipt.ThemeName = "ControlDefault";
			// 
			// tbBookNumber
			// 
			this.tbBookNumber.IsReadOnlyMt = false;
			this.tbBookNumber.Location = new System.Drawing.Point(246, 191);
			this.tbBookNumber.MaxLength = 100;
			this.tbBookNumber.Name = "tbBookNumber";
			this.tbBookNumber.ShowNullText = true;
			this.tbBookNumber.Size = new System.Drawing.Size(61, 20);
			this.tbBookNumber.TabIndex = 84;
			this.tbBookNumber.ThemeName = "ControlDefault";
			// 
			// tbReceiptNumber
			// 
			this.tbReceiptNumber.IsReadOnlyMt = false;
			this.tbReceiptNumber.Location = new System.Drawing.Point(101, 191);
			this.tbReceiptNumber.MaxLength = 100;
			this.tbReceiptNumber.Name = "tbReceiptNumber";
			this.tbReceiptNumber.ShowNullText = true;
			this.tbReceiptNumber.Size = new System.Drawing.Size(95, 20);
			this.tbReceiptNumber.TabIndex = 83;
			this.tbReceiptNumber.ThemeName = "ControlDefault";
			// 
			// tbCheck
			// 
			this.tbCheck.IsReadOnlyMt = false;
			this.tbCheck.Location = new System.Drawing.Point(101, 139);
			this.tbCheck.MaxLength = 100;
			this.tbCheck.Name = "tbCheck";
			this.tbCheck.ShowNullText = true;
			this.tbCheck.Size = new System.Drawing.Size(100, 20);
			this.tbCheck.TabIndex = 81;
			this.tbCheck.ThemeName = "ControlDefault";
			// 
			// ddPaymentMethod
			// 
			this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddPaymentMethod.AutoSize = false;
			this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
			this.ddPaymentMethod.Location = new System.Drawing.Point(101, 112);
			this.ddPaymentMethod.MaxDropDownItems = 20;
			this.ddPaymentMethod.Name = "ddPaymentMethod";
			this.ddPaymentMethod.Size = new System.Drawing.Size(180, 20);
			this.ddPaymentMethod.TabIndex = 80;
			this.ddPaymentMethod.ThemeName = "ControlDefault";
			// 
			// tbComments
			// 
			this.tbComments.AcceptsReturn = true;
			this.tbComments.AutoScroll = true;
			this.tbComments.IsReadOnlyMt = false;
			this.tbComments.Location = new System.Drawing.Point(516, 5);
			this.tbComments.MaxLength = 100;
			this.tbComments.Multiline = true;
			this.tbComments.Name = "tbComments";
			this.tbComments.ShowNullText = true;
			this.tbComments.Size = new System.Drawing.Size(289, 77);
			this.tbComments.TabIndex = 85;
			this.tbComments.ThemeName = "ControlDefault";
			// 
			// ddDuesTypeId
			// 
			this.ddDuesTypeId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddDuesTypeId.AutoSize = false;
			this.ddDuesTypeId.DefaultItemsCountInDropDown = 20;
			this.ddDuesTypeId.Location = new System.Drawing.Point(101, 59);
			this.ddDuesTypeId.MaxDropDownItems = 20;
			this.ddDuesTypeId.Name = "ddDuesTypeId";
			this.ddDuesTypeId.Size = new System.Drawing.Size(180, 20);
			this.ddDuesTypeId.TabIndex = 76;
			this.ddDuesTypeId.ThemeName = "ControlDefault";
			// 
			// dtDateRecognized
			// 
			this.dtDateRecognized.AutoSize = false;
			this.dtDateRecognized.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateRecognized.Location = new System.Drawing.Point(101, 31);
			this.dtDateRecognized.Name = "dtDateRecognized";
			this.dtDateRecognized.Size = new System.Drawing.Size(95, 22);
			this.dtDateRecognized.TabIndex = 75;
			this.dtDateRecognized.TabStop = false;
			this.dtDateRecognized.ThemeName = "ControlDefault";
			this.dtDateRecognized.Value = new System.DateTime(((long)(0)));
			// 
			// dtDatePosted
			// 
			this.dtDatePosted.AutoSize = false;
			this.dtDatePosted.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDatePosted.Location = new System.Drawing.Point(101, 3);
			this.dtDatePosted.Name = "dtDatePosted";
			this.dtDatePosted.Size = new System.Drawing.Size(95, 22);
			this.dtDatePosted.TabIndex = 74;
			this.dtDatePosted.TabStop = false;
			this.dtDatePosted.ThemeName = "ControlDefault";
			this.dtDatePosted.Value = new System.DateTime(((long)(0)));
			// 
			// lblPrintReceipt
			// 
			this.lblPrintReceipt.AutoSize = false;
			this.lblPrintReceipt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblPrintReceipt.ForeColor = System.Drawing.Color.Black;
			this.lblPrintReceipt.Location = new System.Drawing.Point(6, 165);
			this.lblPrintReceipt.Name = "lblPrintReceipt";
			this.lblPrintReceipt.Size = new System.Drawing.Size(88, 20);
			this.lblPrintReceipt.TabIndex = 98;
			this.lblPrintReceipt.Text = "Print Receipt";
			this.lblPrintReceipt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblPrintReceipt.ThemeName = "ControlDefault";
			// 
			// lblPrivateComments
			// 
			this.lblPrivateComments.AutoSize = false;
			this.lblPrivateComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblPrivateComments.ForeColor = System.Drawing.Color.Black;
			this.lblPrivateComments.Location = new System.Drawing.Point(444, 88);
			this.lblPrivateComments.Name = "lblPrivateComments";
			this.lblPrivateComments.Size = new System.Drawing.Size(65, 42);
			this.lblPrivateComments.TabIndex = 97;
			this.lblPrivateComments.Text = "Private Comments";
			this.lblPrivateComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblPrivateComments.ThemeName = "ControlDefault";
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = false;
			this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblComments.ForeColor = System.Drawing.Color.Black;
			this.lblComments.Location = new System.Drawing.Point(421, 5);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(89, 20);
			this.lblComments.TabIndex = 96;
			this.lblComments.Text = "Comments";
			this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblComments.ThemeName = "ControlDefault";
			// 
			// lblReceiptBook
			// 
			this.lblReceiptBook.AutoSize = false;
			this.lblReceiptBook.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblReceiptBook.ForeColor = System.Drawing.Color.Black;
			this.lblReceiptBook.Location = new System.Drawing.Point(202, 191);
			this.lblReceiptBook.Name = "lblReceiptBook";
			this.lblReceiptBook.Size = new System.Drawing.Size(38, 20);
			this.lblReceiptBook.TabIndex = 95;
			this.lblReceiptBook.Text = "Book";
			this.lblReceiptBook.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblReceiptBook.ThemeName = "ControlDefault";
			// 
			// lblReceiptNumber
			// 
			this.lblReceiptNumber.AutoSize = false;
			this.lblReceiptNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblReceiptNumber.ForeColor = System.Drawing.Color.Black;
			this.lblReceiptNumber.Location = new System.Drawing.Point(6, 191);
			this.lblReceiptNumber.Name = "lblReceiptNumber";
			this.lblReceiptNumber.Size = new System.Drawing.Size(89, 20);
			this.lblReceiptNumber.TabIndex = 94;
			this.lblReceiptNumber.Text = "Receipt Nbr";
			this.lblReceiptNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblReceiptNumber.ThemeName = "ControlDefault";
			// 
			// lblCheckNumber
			// 
			this.lblCheckNumber.AutoSize = false;
			this.lblCheckNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblCheckNumber.ForeColor = System.Drawing.Color.Black;
			this.lblCheckNumber.Location = new System.Drawing.Point(6, 139);
			this.lblCheckNumber.Name = "lblCheckNumber";
			this.lblCheckNumber.Size = new System.Drawing.Size(89, 20);
			this.lblCheckNumber.TabIndex = 93;
			this.lblCheckNumber.Text = "Check";
			this.lblCheckNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCheckNumber.ThemeName = "ControlDefault";
			// 
			// lblPaymentMethod
			// 
			this.lblPaymentMethod.AutoSize = false;
			this.lblPaymentMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblPaymentMethod.ForeColor = System.Drawing.Color.Black;
			this.lblPaymentMethod.Location = new System.Drawing.Point(5, 112);
			this.lblPaymentMethod.Name = "lblPaymentMethod";
			this.lblPaymentMethod.Size = new System.Drawing.Size(89, 20);
			this.lblPaymentMethod.TabIndex = 92;
			this.lblPaymentMethod.Text = "Method";
			this.lblPaymentMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblPaymentMethod.ThemeName = "ControlDefault";
			// 
			// lblAmount
			// 
			this.lblAmount.AutoSize = false;
			this.lblAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAmount.ForeColor = System.Drawing.Color.Black;
			this.lblAmount.Location = new System.Drawing.Point(6, 86);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(89, 20);
			this.lblAmount.TabIndex = 91;
			this.lblAmount.Text = "Amount";
			this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAmount.ThemeName = "ControlDefault";
			// 
			// lblDuesTypeId
			// 
			this.lblDuesTypeId.AutoSize = false;
			this.lblDuesTypeId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDuesTypeId.ForeColor = System.Drawing.Color.Black;
			this.lblDuesTypeId.Location = new System.Drawing.Point(6, 60);
			this.lblDuesTypeId.Name = "lblDuesTypeId";
			this.lblDuesTypeId.Size = new System.Drawing.Size(89, 20);
			this.lblDuesTypeId.TabIndex = 89;
			this.lblDuesTypeId.Text = "Posting Type";
			this.lblDuesTypeId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDuesTypeId.ThemeName = "ControlDefault";
			// 
			// lblDateRecognized
			// 
			this.lblDateRecognized.AutoSize = false;
			this.lblDateRecognized.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDateRecognized.ForeColor = System.Drawing.Color.Black;
			this.lblDateRecognized.Location = new System.Drawing.Point(6, 33);
			this.lblDateRecognized.Name = "lblDateRecognized";
			this.lblDateRecognized.Size = new System.Drawing.Size(88, 20);
			this.lblDateRecognized.TabIndex = 88;
			this.lblDateRecognized.Text = "Recognized";
			this.lblDateRecognized.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDateRecognized.ThemeName = "ControlDefault";
			// 
			// lblDatePosted
			// 
			this.lblDatePosted.AutoSize = false;
			this.lblDatePosted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDatePosted.ForeColor = System.Drawing.Color.Black;
			this.lblDatePosted.Location = new System.Drawing.Point(6, 5);
			this.lblDatePosted.Name = "lblDatePosted";
			this.lblDatePosted.Size = new System.Drawing.Size(89, 20);
			this.lblDatePosted.TabIndex = 87;
			this.lblDatePosted.Text = "Posted";
			this.lblDatePosted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDatePosted.ThemeName = "ControlDefault";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblMaxAmt);
			this.groupBox2.Controls.Add(this.lblMinAmt);
			this.groupBox2.Controls.Add(this.lblMin);
			this.groupBox2.Controls.Add(this.lblMax);
			this.groupBox2.Location = new System.Drawing.Point(296, 58);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(131, 76);
			this.groupBox2.TabIndex = 102;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Quick Amounts";
			// 
			// lblMaxAmt
			// 
			this.lblMaxAmt.AutoSize = false;
			this.lblMaxAmt.CausesValidation = false;
			this.lblMaxAmt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblMaxAmt.ForeColor = System.Drawing.Color.Navy;
			this.lblMaxAmt.Location = new System.Drawing.Point(57, 43);
			this.lblMaxAmt.Margin = new System.Windows.Forms.Padding(1);
			this.lblMaxAmt.Name = "lblMaxAmt";
			this.lblMaxAmt.Size = new System.Drawing.Size(59, 20);
			this.lblMaxAmt.TabIndex = 69;
			this.lblMaxAmt.Tag = "MAXIMUM";
			this.lblMaxAmt.Text = "0.00";
			this.lblMaxAmt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMaxAmt.ThemeName = "ControlDefault";
			// 
			// lblMinAmt
			// 
			this.lblMinAmt.AutoSize = false;
			this.lblMinAmt.CausesValidation = false;
			this.lblMinAmt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblMinAmt.ForeColor = System.Drawing.Color.Navy;
			this.lblMinAmt.Location = new System.Drawing.Point(57, 21);
			this.lblMinAmt.Margin = new System.Windows.Forms.Padding(1);
			this.lblMinAmt.Name = "lblMinAmt";
			this.lblMinAmt.Size = new System.Drawing.Size(59, 20);
			this.lblMinAmt.TabIndex = 68;
			this.lblMinAmt.Tag = "MINIMUM";
			this.lblMinAmt.Text = "0.00";
			this.lblMinAmt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMinAmt.ThemeName = "ControlDefault";
			// 
			// lblMin
			// 
			this.lblMin.AutoSize = false;
			this.lblMin.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMin.Location = new System.Drawing.Point(16, 21);
			this.lblMin.Margin = new System.Windows.Forms.Padding(1);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(35, 20);
			this.lblMin.TabIndex = 67;
			this.lblMin.Text = "Min";
			this.lblMin.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMin.ThemeName = "ControlDefault";
			// 
			// lblMax
			// 
			this.lblMax.AutoSize = false;
			this.lblMax.Controls.Add(this.mtLabel1);
			this.lblMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMax.Location = new System.Drawing.Point(13, 43);
			this.lblMax.Margin = new System.Windows.Forms.Padding(1);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(38, 20);
			this.lblMax.TabIndex = 68;
			this.lblMax.Text = "Max";
			this.lblMax.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMax.ThemeName = "ControlDefault";
			// 
			// mtLabel1
			// 
			this.mtLabel1.AutoSize = false;
			this.mtLabel1.Location = new System.Drawing.Point(0, 18);
			this.mtLabel1.Name = "mtLabel1";
			this.mtLabel1.Size = new System.Drawing.Size(38, 20);
			this.mtLabel1.TabIndex = 69;
			this.mtLabel1.Text = "Yearly";
			this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.mtLabel1.ThemeName = "ControlDefault";
			// 
			// ActivityAttendancePostingsChildUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnPrivateStoredComments);
			this.Controls.Add(this.btnStoredComments);
			this.Controls.Add(this.pbDuesCalculator);
			this.Controls.Add(this.pbAssignNow);
			this.Controls.Add(this.tbAmount);
			this.Controls.Add(this.tbPrivateComments);
			this.Controls.Add(this.ddPrintReceipt);
			this.Controls.Add(this.tbBookNumber);
			this.Controls.Add(this.tbReceiptNumber);
			this.Controls.Add(this.tbCheck);
			this.Controls.Add(this.ddPaymentMethod);
			this.Controls.Add(this.tbComments);
			this.Controls.Add(this.ddDuesTypeId);
			this.Controls.Add(this.dtDateRecognized);
			this.Controls.Add(this.dtDatePosted);
			this.Controls.Add(this.lblPrintReceipt);
			this.Controls.Add(this.lblPrivateComments);
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.lblReceiptBook);
			this.Controls.Add(this.lblReceiptNumber);
			this.Controls.Add(this.lblCheckNumber);
			this.Controls.Add(this.lblPaymentMethod);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.lblDuesTypeId);
			this.Controls.Add(this.lblDateRecognized);
			this.Controls.Add(this.lblDatePosted);
			this.Name = "ActivityPostingsChildUserControl";
			this.Size = new System.Drawing.Size(839, 224);
			((System.ComponentModel.ISupportInitialize)(this.btnPrivateStoredComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDuesCalculator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbAssignNow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPrintReceipt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBookNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbReceiptNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddDuesTypeId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrintReceipt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReceiptBook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReceiptNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDuesTypeId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lblMaxAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMax)).EndInit();
			this.lblMax.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private prironor.Shared.UserControls.LoadStoredCommentButton btnPrivateStoredComments;
		private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
		private prironor.Shared.CustomControls.MtImageButtonField pbDuesCalculator;
		private prironor.Shared.CustomControls.MtImageButtonField pbAssignNow;
		private prironor.Shared.CustomControls.MtMaskedEditBox tbAmount;
		private prironor.Shared.CustomControls.MtTextBoxControl tbPrivateComments;
		private prironor.Shared.CustomControls.MtComboBox ddPrintReceipt;
		private prironor.Shared.CustomControls.MtTextBoxControl tbBookNumber;
		private prironor.Shared.CustomControls.MtTextBoxControl tbReceiptNumber;
		private prironor.Shared.CustomControls.MtTextBoxControl tbCheck;
		private prironor.Shared.CustomControls.MtComboBox ddPaymentMethod;
		private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
		private prironor.Shared.CustomControls.MtComboBox ddDuesTypeId;
		private prironor.Shared.CustomControls.MtDateBox dtDateRecognized;
		private prironor.Shared.CustomControls.MtDateBox dtDatePosted;
		private prironor.Shared.CustomControls.MtLabel lblPrintReceipt;
		private prironor.Shared.CustomControls.MtLabel lblPrivateComments;
		private prironor.Shared.CustomControls.MtLabel lblComments;
		private prironor.Shared.CustomControls.MtLabel lblReceiptBook;
		private prironor.Shared.CustomControls.MtLabel lblReceiptNumber;
		private prironor.Shared.CustomControls.MtLabel lblCheckNumber;
		private prironor.Shared.CustomControls.MtLabel lblPaymentMethod;
		private prironor.Shared.CustomControls.MtLabel lblAmount;
		private prironor.Shared.CustomControls.MtLabel lblDuesTypeId;
		private prironor.Shared.CustomControls.MtLabel lblDateRecognized;
		private prironor.Shared.CustomControls.MtLabel lblDatePosted;
		private prironor.Shared.CustomControls.MtGroupBox groupBox2;
		private prironor.Shared.CustomControls.MtLabel lblMaxAmt;
		private prironor.Shared.CustomControls.MtLabel lblMinAmt;
		private prironor.Shared.CustomControls.MtLabel lblMin;
		private prironor.Shared.CustomControls.MtLabel lblMax;
		private prironor.Shared.CustomControls.MtLabel mtLabel1;
	}
}
