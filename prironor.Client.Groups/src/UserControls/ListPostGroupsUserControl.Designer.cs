namespace prironor.Client.Groups.UserControls
{
    partial class ListPostGroupsUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListPostGroupsUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblType = new prironor.Shared.CustomControls.MtLabel();
            this.lblDatePosted = new prironor.Shared.CustomControls.MtLabel();
            this.lblDateRecognized = new prironor.Shared.CustomControls.MtLabel();
            this.ddEntryType = new prironor.Shared.CustomControls.MtComboBox();
            this.dtDateRecognized = new prironor.Shared.CustomControls.MtDateBox();
            this.dtDatePosted = new prironor.Shared.CustomControls.MtDateBox();
            this.ddPostingType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblPostingType = new prironor.Shared.CustomControls.MtLabel();
            this.lblAmount = new prironor.Shared.CustomControls.MtLabel();
            this.emAmount = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.ddAmountSource = new prironor.Shared.CustomControls.MtComboBox();
            this.ddPaymentMethod = new prironor.Shared.CustomControls.MtComboBox();
            this.lblPaymentMethod = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheck = new prironor.Shared.CustomControls.MtLabel();
            this.tbCheckNumber = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.tgMarkForPrinting = new prironor.Shared.CustomControls.MtToggle();
            this.lblMarkForPrint = new prironor.Shared.CustomControls.MtLabel();
            this.gbDuesInfo = new prironor.Shared.CustomControls.MtGroupBox();
            this.ddZeroBalDebitPostType = new prironor.Shared.CustomControls.MtComboBox();
            this.ddZeroBalCreditPostType = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMarkForPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkForPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDuesInfo)).BeginInit();
            this.gbDuesInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalDebitPostType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalCreditPostType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = false;
            this.lblType.Location = new System.Drawing.Point(16, 21);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(90, 20);
            this.lblType.TabIndex = 12;
            this.lblType.Text = "Entry Type";
            this.lblType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.ThemeName = "ControlDefault";
            this.lblType.ToolTipText = null;
            // 
            // lblDatePosted
            // 
            this.lblDatePosted.AutoSize = false;
            this.lblDatePosted.Location = new System.Drawing.Point(16, 47);
            this.lblDatePosted.Name = "lblDatePosted";
            this.lblDatePosted.Size = new System.Drawing.Size(90, 20);
            this.lblDatePosted.TabIndex = 13;
            this.lblDatePosted.Text = "Date Posted";
            this.lblDatePosted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatePosted.ThemeName = "ControlDefault";
            this.lblDatePosted.ToolTipText = null;
            // 
            // lblDateRecognized
            // 
            this.lblDateRecognized.AutoSize = false;
            this.lblDateRecognized.Location = new System.Drawing.Point(223, 47);
            this.lblDateRecognized.Name = "lblDateRecognized";
            this.lblDateRecognized.Size = new System.Drawing.Size(78, 20);
            this.lblDateRecognized.TabIndex = 13;
            this.lblDateRecognized.Text = "Recognized";
            this.lblDateRecognized.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRecognized.ThemeName = "ControlDefault";
            this.lblDateRecognized.ToolTipText = null;
            // 
            // ddEntryType
            // 
            this.ddEntryType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddEntryType.AutoSize = false;
            this.ddEntryType.DefaultItemsCountInDropDown = 20;
            this.ddEntryType.Disabled = false;
            this.ddEntryType.Location = new System.Drawing.Point(112, 21);
            this.ddEntryType.MaxDropDownItems = 20;
            this.ddEntryType.Name = "ddEntryType";
            this.ddEntryType.Size = new System.Drawing.Size(225, 20);
            this.ddEntryType.TabIndex = 0;
            this.ddEntryType.ThemeName = "ControlDefault";
            this.ddEntryType.ToolTipText = null;
            // 
            // dtDateRecognized
            // 
            this.dtDateRecognized.AutoSize = false;
            this.dtDateRecognized.Disabled = false;
            this.dtDateRecognized.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateRecognized.Location = new System.Drawing.Point(307, 47);
            this.dtDateRecognized.Name = "dtDateRecognized";
            this.dtDateRecognized.Size = new System.Drawing.Size(95, 20);
            this.dtDateRecognized.TabIndex = 2;
            this.dtDateRecognized.TabStop = false;
            this.dtDateRecognized.ThemeName = "ControlDefault";
            this.dtDateRecognized.ToolTipText = null;
            this.dtDateRecognized.Value = new System.DateTime(((long)(0)));
            // 
            // dtDatePosted
            // 
            this.dtDatePosted.AutoSize = false;
            this.dtDatePosted.Disabled = false;
            this.dtDatePosted.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatePosted.Location = new System.Drawing.Point(112, 47);
            this.dtDatePosted.Name = "dtDatePosted";
            this.dtDatePosted.Size = new System.Drawing.Size(95, 20);
            this.dtDatePosted.TabIndex = 1;
            this.dtDatePosted.TabStop = false;
            this.dtDatePosted.ThemeName = "ControlDefault";
            this.dtDatePosted.ToolTipText = null;
            this.dtDatePosted.Value = new System.DateTime(((long)(0)));
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.Location = new System.Drawing.Point(112, 73);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new System.Drawing.Size(165, 20);
            this.ddPostingType.TabIndex = 3;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Location = new System.Drawing.Point(16, 73);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new System.Drawing.Size(90, 20);
            this.lblPostingType.TabIndex = 15;
            this.lblPostingType.Text = "Posting Type";
            this.lblPostingType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Location = new System.Drawing.Point(16, 99);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(90, 20);
            this.lblAmount.TabIndex = 21;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // emAmount
            // 
            this.emAmount.AutoSize = false;
            this.emAmount.Disabled = false;
            this.emAmount.Location = new System.Drawing.Point(325, 99);
            this.emAmount.Mask = "C";
            this.emAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAmount.Name = "emAmount";
            this.emAmount.Size = new System.Drawing.Size(91, 20);
            this.emAmount.TabIndex = 7;
            this.emAmount.TabStop = false;
            this.emAmount.Text = "$0.00";
            this.emAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emAmount.ToolTipText = null;
            // 
            // ddAmountSource
            // 
            this.ddAmountSource.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAmountSource.AutoSize = false;
            this.ddAmountSource.DefaultItemsCountInDropDown = 20;
            this.ddAmountSource.Disabled = false;
            this.ddAmountSource.Location = new System.Drawing.Point(112, 99);
            this.ddAmountSource.MaxDropDownItems = 20;
            this.ddAmountSource.Name = "ddAmountSource";
            this.ddAmountSource.Size = new System.Drawing.Size(206, 20);
            this.ddAmountSource.TabIndex = 6;
            this.ddAmountSource.ThemeName = "ControlDefault";
            this.ddAmountSource.ToolTipText = null;
            // 
            // ddPaymentMethod
            // 
            this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPaymentMethod.AutoSize = false;
            this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
            this.ddPaymentMethod.Disabled = false;
            this.ddPaymentMethod.Location = new System.Drawing.Point(112, 125);
            this.ddPaymentMethod.MaxDropDownItems = 20;
            this.ddPaymentMethod.Name = "ddPaymentMethod";
            this.ddPaymentMethod.Size = new System.Drawing.Size(133, 20);
            this.ddPaymentMethod.TabIndex = 8;
            this.ddPaymentMethod.ThemeName = "ControlDefault";
            this.ddPaymentMethod.ToolTipText = null;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = false;
            this.lblPaymentMethod.Location = new System.Drawing.Point(35, 125);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(71, 20);
            this.lblPaymentMethod.TabIndex = 25;
            this.lblPaymentMethod.Text = "Method";
            this.lblPaymentMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaymentMethod.ThemeName = "ControlDefault";
            this.lblPaymentMethod.ToolTipText = null;
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = false;
            this.lblCheck.Location = new System.Drawing.Point(35, 151);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(71, 20);
            this.lblCheck.TabIndex = 26;
            this.lblCheck.Text = "Check";
            this.lblCheck.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheck.ThemeName = "ControlDefault";
            this.lblCheck.ToolTipText = null;
            // 
            // tbCheckNumber
            // 
            this.tbCheckNumber.Disabled = false;
            this.tbCheckNumber.IsReadOnlyMt = false;
            this.tbCheckNumber.Location = new System.Drawing.Point(112, 150);
            this.tbCheckNumber.MaxLength = 100;
            this.tbCheckNumber.Name = "tbCheckNumber";
            this.tbCheckNumber.ShowNullText = true;
            this.tbCheckNumber.Size = new System.Drawing.Size(133, 20);
            this.tbCheckNumber.TabIndex = 9;
            this.tbCheckNumber.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Location = new System.Drawing.Point(16, 176);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(90, 20);
            this.lblComments.TabIndex = 31;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Disabled = false;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(112, 176);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(304, 46);
            this.tbComments.TabIndex = 10;
            this.tbComments.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(423, 199);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 11;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // tgMarkForPrinting
            // 
            this.tgMarkForPrinting.Disabled = false;
            this.tgMarkForPrinting.Location = new System.Drawing.Point(112, 229);
            this.tgMarkForPrinting.Name = "tgMarkForPrinting";
            this.tgMarkForPrinting.OffText = "NO";
            this.tgMarkForPrinting.OnText = "YES";
            this.tgMarkForPrinting.Size = new System.Drawing.Size(50, 20);
            this.tgMarkForPrinting.TabIndex = 12;
            this.tgMarkForPrinting.ToolTipText = null;
            this.tgMarkForPrinting.Value = false;
            // 
            // lblMarkForPrint
            // 
            this.lblMarkForPrint.AutoSize = false;
            this.lblMarkForPrint.Location = new System.Drawing.Point(7, 228);
            this.lblMarkForPrint.Name = "lblMarkForPrint";
            this.lblMarkForPrint.Size = new System.Drawing.Size(99, 20);
            this.lblMarkForPrint.TabIndex = 35;
            this.lblMarkForPrint.Text = "Mark for Printing";
            this.lblMarkForPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMarkForPrint.ThemeName = "ControlDefault";
            this.lblMarkForPrint.ToolTipText = null;
            // 
            // gbDuesInfo
            // 
            this.gbDuesInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDuesInfo.Controls.Add(this.ddZeroBalDebitPostType);
            this.gbDuesInfo.Controls.Add(this.ddZeroBalCreditPostType);
            this.gbDuesInfo.Controls.Add(this.lblType);
            this.gbDuesInfo.Controls.Add(this.lblMarkForPrint);
            this.gbDuesInfo.Controls.Add(this.dtDateRecognized);
            this.gbDuesInfo.Controls.Add(this.tgMarkForPrinting);
            this.gbDuesInfo.Controls.Add(this.dtDatePosted);
            this.gbDuesInfo.Controls.Add(this.btnStoredComments);
            this.gbDuesInfo.Controls.Add(this.lblDateRecognized);
            this.gbDuesInfo.Controls.Add(this.tbComments);
            this.gbDuesInfo.Controls.Add(this.ddEntryType);
            this.gbDuesInfo.Controls.Add(this.lblComments);
            this.gbDuesInfo.Controls.Add(this.lblDatePosted);
            this.gbDuesInfo.Controls.Add(this.ddPostingType);
            this.gbDuesInfo.Controls.Add(this.lblPostingType);
            this.gbDuesInfo.Controls.Add(this.tbCheckNumber);
            this.gbDuesInfo.Controls.Add(this.lblCheck);
            this.gbDuesInfo.Controls.Add(this.lblPaymentMethod);
            this.gbDuesInfo.Controls.Add(this.lblAmount);
            this.gbDuesInfo.Controls.Add(this.ddPaymentMethod);
            this.gbDuesInfo.Controls.Add(this.emAmount);
            this.gbDuesInfo.Controls.Add(this.ddAmountSource);
            this.gbDuesInfo.HeaderText = "Posting Settings";
            this.gbDuesInfo.Location = new System.Drawing.Point(8, 3);
            this.gbDuesInfo.Name = "gbDuesInfo";
            this.gbDuesInfo.Size = new System.Drawing.Size(464, 258);
            this.gbDuesInfo.TabIndex = 0;
            this.gbDuesInfo.Text = "Posting Settings";
            // 
            // ddZeroBalDebitPostType
            // 
            this.ddZeroBalDebitPostType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddZeroBalDebitPostType.AutoSize = false;
            this.ddZeroBalDebitPostType.DefaultItemsCountInDropDown = 20;
            this.ddZeroBalDebitPostType.Disabled = false;
            this.ddZeroBalDebitPostType.Location = new System.Drawing.Point(283, 73);
            this.ddZeroBalDebitPostType.MaxDropDownItems = 20;
            this.ddZeroBalDebitPostType.Name = "ddZeroBalDebitPostType";
            this.ddZeroBalDebitPostType.NullText = "Debit Type";
            this.ddZeroBalDebitPostType.Size = new System.Drawing.Size(165, 20);
            this.ddZeroBalDebitPostType.TabIndex = 4;
            this.ddZeroBalDebitPostType.ThemeName = "ControlDefault";
            this.ddZeroBalDebitPostType.ToolTipText = null;
            // 
            // ddZeroBalCreditPostType
            // 
            this.ddZeroBalCreditPostType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddZeroBalCreditPostType.AutoSize = false;
            this.ddZeroBalCreditPostType.DefaultItemsCountInDropDown = 20;
            this.ddZeroBalCreditPostType.Disabled = false;
            this.ddZeroBalCreditPostType.Location = new System.Drawing.Point(423, 99);
            this.ddZeroBalCreditPostType.MaxDropDownItems = 20;
            this.ddZeroBalCreditPostType.Name = "ddZeroBalCreditPostType";
            this.ddZeroBalCreditPostType.NullText = "Credit Type";
            this.ddZeroBalCreditPostType.Size = new System.Drawing.Size(165, 20);
            this.ddZeroBalCreditPostType.TabIndex = 5;
            this.ddZeroBalCreditPostType.ThemeName = "ControlDefault";
            this.ddZeroBalCreditPostType.ToolTipText = null;
            // 
            // ListPostGroupsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbDuesInfo);
            this.Name = "ListPostGroupsUserControl";
            this.Size = new System.Drawing.Size(480, 267);
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMarkForPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMarkForPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDuesInfo)).EndInit();
            this.gbDuesInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalDebitPostType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddZeroBalCreditPostType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.UserControls.SaveCloseUserControl _buttonBar;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblType;
        private Shared.CustomControls.MtLabel lblDatePosted;
        private Shared.CustomControls.MtLabel lblDateRecognized;
        private Shared.CustomControls.MtComboBox ddEntryType;
        private Shared.CustomControls.MtDateBox dtDateRecognized;
        private Shared.CustomControls.MtDateBox dtDatePosted;
        private Shared.CustomControls.MtComboBox ddPostingType;
        private Shared.CustomControls.MtLabel lblPostingType;
        private Shared.CustomControls.MtLabel lblAmount;
        private Shared.CustomControls.MtMaskedEditBox emAmount;
        private Shared.CustomControls.MtComboBox ddAmountSource;
        private Shared.CustomControls.MtComboBox ddPaymentMethod;
        private Shared.CustomControls.MtLabel lblPaymentMethod;
        private Shared.CustomControls.MtLabel lblCheck;
        private Shared.CustomControls.MtTextBoxControl tbCheckNumber;
        private Shared.CustomControls.MtLabel lblComments;
        private Shared.CustomControls.MtTextBoxControl tbComments;
        private Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private Shared.CustomControls.MtToggle tgMarkForPrinting;
        private Shared.CustomControls.MtLabel lblMarkForPrint;
        private Shared.CustomControls.MtGroupBox gbDuesInfo;
        private Shared.CustomControls.MtComboBox ddZeroBalDebitPostType;
        private Shared.CustomControls.MtComboBox ddZeroBalCreditPostType;
    }
}
