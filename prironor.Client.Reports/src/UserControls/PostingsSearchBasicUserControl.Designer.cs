using prironor.Shared.CustomControls;

namespace prironor.Client.Reports.UserControls
{
    partial class PostingsSearchBasicUserControl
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
            this.popTextContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.popStatusContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.ddGroupList = new Shared.CustomControls.MtComboBox();
            this.ddPostingType = new Shared.CustomControls.MtComboBox();
            this.tbMemberId = new Shared.CustomControls.MtTextBoxControl();
            this.ddAvailability = new Shared.CustomControls.MtComboBox();
            this.lblGroupList = new Shared.CustomControls.MtLabel();
            this.lblPostingType = new Shared.CustomControls.MtLabel();
            this.lblAmount = new Shared.CustomControls.MtLabel();
            this.lblPaymentMethod = new Shared.CustomControls.MtLabel();
            this.lblMemberId = new Shared.CustomControls.MtLabel();
            this.lblDatePosted = new Shared.CustomControls.MtLabel();
            this.lblDateRecognized = new Shared.CustomControls.MtLabel();
            this.lblAvail = new Shared.CustomControls.MtLabel();
            this.ddPaymentMethod = new Shared.CustomControls.MtComboBox();
            this.tbCheckNumber = new Shared.CustomControls.MtTextBoxControl();
            this.lblCheckNumber = new Shared.CustomControls.MtLabel();
            this.lblPrintReceipt = new Shared.CustomControls.MtLabel();
            this.ddPrintReceipt = new Shared.CustomControls.MtComboBox();
            this.mtSeparatorHorz1 = new Shared.CustomControls.MtSeparatorHorz();
            this.lblActivity = new Shared.CustomControls.MtLabel();
            this.ddActivityList = new Shared.CustomControls.MtComboBox();
            this.tbLastName = new Shared.CustomControls.MtTextBoxControl();
            this.lblOr = new Shared.CustomControls.MtLabel();
            this.ddAmountOperator = new Shared.CustomControls.MtComboBox();
            this.emAmount = new Shared.CustomControls.MtMaskedEditBox();
            this.uoDatePostedRange = new Shared.UserControls.DateRangeBasicSearchUserControl();
            this.uoDateRecognizedRange = new Shared.UserControls.DateRangeBasicSearchUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.ddGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPrintReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivityList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // ddGroupList
            // 
            this.ddGroupList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGroupList.AutoSelectDefaultWhenCleared = true;
            this.ddGroupList.AutoSize = false;
            this.ddGroupList.DefaultItemsCountInDropDown = 20;
            this.ddGroupList.Disabled = false;
            this.ddGroupList.DropDownAnimationEnabled = true;
            this.ddGroupList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddGroupList.Location = new System.Drawing.Point(109, 288);
            this.ddGroupList.MaxDropDownItems = 20;
            this.ddGroupList.Name = "ddGroupList";
            this.ddGroupList.Size = new System.Drawing.Size(242, 20);
            this.ddGroupList.TabIndex = 11;
            this.ddGroupList.ThemeName = "ControlDefault";
            this.ddGroupList.ToolTipText = null;
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSelectDefaultWhenCleared = true;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.DropDownAnimationEnabled = true;
            this.ddPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPostingType.Location = new System.Drawing.Point(109, 83);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new System.Drawing.Size(176, 20);
            this.ddPostingType.TabIndex = 3;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // tbMemberId
            // 
            this.tbMemberId.Disabled = false;
            this.tbMemberId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbMemberId.IsReadOnlyMt = false;
            this.tbMemberId.Location = new System.Drawing.Point(109, 236);
            this.tbMemberId.MaxLength = 100;
            this.tbMemberId.Name = "tbMemberId";
            this.tbMemberId.ShowNullText = true;
            this.tbMemberId.Size = new System.Drawing.Size(118, 20);
            this.tbMemberId.TabIndex = 9;
            this.tbMemberId.ThemeName = "ControlDefault";
            this.tbMemberId.ToolTipText = null;
            // 
            // ddAvailability
            // 
            this.ddAvailability.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAvailability.AutoSelectDefaultWhenCleared = true;
            this.ddAvailability.AutoSize = false;
            this.ddAvailability.DefaultItemsCountInDropDown = 20;
            this.ddAvailability.Disabled = false;
            this.ddAvailability.DropDownAnimationEnabled = true;
            this.ddAvailability.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAvailability.Location = new System.Drawing.Point(109, 3);
            this.ddAvailability.MaxDropDownItems = 20;
            this.ddAvailability.Name = "ddAvailability";
            this.ddAvailability.Size = new System.Drawing.Size(118, 20);
            this.ddAvailability.TabIndex = 0;
            this.ddAvailability.ThemeName = "ControlDefault";
            this.ddAvailability.ToolTipText = null;
            // 
            // lblGroupList
            // 
            this.lblGroupList.AutoSize = false;
            this.lblGroupList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGroupList.ForeColor = System.Drawing.Color.Black;
            this.lblGroupList.Location = new System.Drawing.Point(19, 288);
            this.lblGroupList.Name = "lblGroupList";
            this.lblGroupList.Size = new System.Drawing.Size(84, 20);
            this.lblGroupList.TabIndex = 47;
            this.lblGroupList.Text = "For Group";
            this.lblGroupList.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGroupList.ThemeName = "ControlDefault";
            this.lblGroupList.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostingType.ForeColor = System.Drawing.Color.Black;
            this.lblPostingType.Location = new System.Drawing.Point(22, 83);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new System.Drawing.Size(84, 20);
            this.lblPostingType.TabIndex = 50;
            this.lblPostingType.Text = "PostingType";
            this.lblPostingType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAmount.ForeColor = System.Drawing.Color.Black;
            this.lblAmount.Location = new System.Drawing.Point(21, 109);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(84, 20);
            this.lblAmount.TabIndex = 51;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = false;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPaymentMethod.ForeColor = System.Drawing.Color.Black;
            this.lblPaymentMethod.Location = new System.Drawing.Point(4, 135);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(102, 20);
            this.lblPaymentMethod.TabIndex = 52;
            this.lblPaymentMethod.Text = "Payment Method";
            this.lblPaymentMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaymentMethod.ThemeName = "ControlDefault";
            this.lblPaymentMethod.ToolTipText = null;
            // 
            // lblMemberId
            // 
            this.lblMemberId.AutoSize = false;
            this.lblMemberId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMemberId.ForeColor = System.Drawing.Color.Black;
            this.lblMemberId.Location = new System.Drawing.Point(21, 236);
            this.lblMemberId.Name = "lblMemberId";
            this.lblMemberId.Size = new System.Drawing.Size(84, 20);
            this.lblMemberId.TabIndex = 54;
            this.lblMemberId.Text = "For Member Id";
            this.lblMemberId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMemberId.ThemeName = "ControlDefault";
            this.lblMemberId.ToolTipText = null;
            // 
            // lblDatePosted
            // 
            this.lblDatePosted.AutoSize = false;
            this.lblDatePosted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDatePosted.ForeColor = System.Drawing.Color.Black;
            this.lblDatePosted.Location = new System.Drawing.Point(21, 31);
            this.lblDatePosted.Name = "lblDatePosted";
            this.lblDatePosted.Size = new System.Drawing.Size(84, 20);
            this.lblDatePosted.TabIndex = 58;
            this.lblDatePosted.Text = "Date Posted";
            this.lblDatePosted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDatePosted.ThemeName = "ControlDefault";
            this.lblDatePosted.ToolTipText = null;
            // 
            // lblDateRecognized
            // 
            this.lblDateRecognized.AutoSize = false;
            this.lblDateRecognized.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDateRecognized.ForeColor = System.Drawing.Color.Black;
            this.lblDateRecognized.Location = new System.Drawing.Point(4, 56);
            this.lblDateRecognized.Name = "lblDateRecognized";
            this.lblDateRecognized.Size = new System.Drawing.Size(102, 20);
            this.lblDateRecognized.TabIndex = 59;
            this.lblDateRecognized.Text = "Date Recognized";
            this.lblDateRecognized.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateRecognized.ThemeName = "ControlDefault";
            this.lblDateRecognized.ToolTipText = null;
            // 
            // lblAvail
            // 
            this.lblAvail.AutoSize = false;
            this.lblAvail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAvail.ForeColor = System.Drawing.Color.Black;
            this.lblAvail.Location = new System.Drawing.Point(21, 3);
            this.lblAvail.Name = "lblAvail";
            this.lblAvail.Size = new System.Drawing.Size(84, 20);
            this.lblAvail.TabIndex = 60;
            this.lblAvail.Text = "Include";
            this.lblAvail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAvail.ThemeName = "ControlDefault";
            this.lblAvail.ToolTipText = null;
            // 
            // ddPaymentMethod
            // 
            this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPaymentMethod.AutoSelectDefaultWhenCleared = true;
            this.ddPaymentMethod.AutoSize = false;
            this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
            this.ddPaymentMethod.Disabled = false;
            this.ddPaymentMethod.DropDownAnimationEnabled = true;
            this.ddPaymentMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPaymentMethod.Location = new System.Drawing.Point(109, 135);
            this.ddPaymentMethod.MaxDropDownItems = 20;
            this.ddPaymentMethod.Name = "ddPaymentMethod";
            this.ddPaymentMethod.Size = new System.Drawing.Size(177, 20);
            this.ddPaymentMethod.TabIndex = 6;
            this.ddPaymentMethod.ThemeName = "ControlDefault";
            this.ddPaymentMethod.ToolTipText = null;
            // 
            // tbCheckNumber
            // 
            this.tbCheckNumber.Disabled = false;
            this.tbCheckNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbCheckNumber.IsReadOnlyMt = false;
            this.tbCheckNumber.Location = new System.Drawing.Point(109, 161);
            this.tbCheckNumber.MaxLength = 100;
            this.tbCheckNumber.Name = "tbCheckNumber";
            this.tbCheckNumber.ShowNullText = true;
            this.tbCheckNumber.Size = new System.Drawing.Size(118, 20);
            this.tbCheckNumber.TabIndex = 7;
            this.tbCheckNumber.ThemeName = "ControlDefault";
            this.tbCheckNumber.ToolTipText = null;
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.AutoSize = false;
            this.lblCheckNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheckNumber.ForeColor = System.Drawing.Color.Black;
            this.lblCheckNumber.Location = new System.Drawing.Point(21, 161);
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.lblCheckNumber.Size = new System.Drawing.Size(84, 20);
            this.lblCheckNumber.TabIndex = 64;
            this.lblCheckNumber.Text = "Check";
            this.lblCheckNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckNumber.ThemeName = "ControlDefault";
            this.lblCheckNumber.ToolTipText = null;
            // 
            // lblPrintReceipt
            // 
            this.lblPrintReceipt.AutoSize = false;
            this.lblPrintReceipt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrintReceipt.ForeColor = System.Drawing.Color.Black;
            this.lblPrintReceipt.Location = new System.Drawing.Point(21, 187);
            this.lblPrintReceipt.Name = "lblPrintReceipt";
            this.lblPrintReceipt.Size = new System.Drawing.Size(84, 20);
            this.lblPrintReceipt.TabIndex = 66;
            this.lblPrintReceipt.Text = "Receipt";
            this.lblPrintReceipt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrintReceipt.ThemeName = "ControlDefault";
            this.lblPrintReceipt.ToolTipText = null;
            // 
            // ddPrintReceipt
            // 
            this.ddPrintReceipt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPrintReceipt.AutoSelectDefaultWhenCleared = true;
            this.ddPrintReceipt.AutoSize = false;
            this.ddPrintReceipt.DefaultItemsCountInDropDown = 20;
            this.ddPrintReceipt.Disabled = false;
            this.ddPrintReceipt.DropDownAnimationEnabled = true;
            this.ddPrintReceipt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPrintReceipt.Location = new System.Drawing.Point(109, 187);
            this.ddPrintReceipt.MaxDropDownItems = 20;
            this.ddPrintReceipt.Name = "ddPrintReceipt";
            this.ddPrintReceipt.Size = new System.Drawing.Size(118, 20);
            this.ddPrintReceipt.TabIndex = 8;
            this.ddPrintReceipt.ThemeName = "ControlDefault";
            this.ddPrintReceipt.ToolTipText = null;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(4, 223);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(409, 3);
            this.mtSeparatorHorz1.TabIndex = 67;
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = false;
            this.lblActivity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivity.ForeColor = System.Drawing.Color.Black;
            this.lblActivity.Location = new System.Drawing.Point(19, 314);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(84, 20);
            this.lblActivity.TabIndex = 69;
            this.lblActivity.Text = "For Activity";
            this.lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivity.ThemeName = "ControlDefault";
            this.lblActivity.ToolTipText = null;
            // 
            // ddActivityList
            // 
            this.ddActivityList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActivityList.AutoSelectDefaultWhenCleared = true;
            this.ddActivityList.AutoSize = false;
            this.ddActivityList.DefaultItemsCountInDropDown = 20;
            this.ddActivityList.Disabled = false;
            this.ddActivityList.DropDownAnimationEnabled = true;
            this.ddActivityList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddActivityList.Location = new System.Drawing.Point(109, 314);
            this.ddActivityList.MaxDropDownItems = 20;
            this.ddActivityList.Name = "ddActivityList";
            this.ddActivityList.Size = new System.Drawing.Size(242, 20);
            this.ddActivityList.TabIndex = 12;
            this.ddActivityList.ThemeName = "ControlDefault";
            this.ddActivityList.ToolTipText = null;
            // 
            // tbLastName
            // 
            this.tbLastName.Disabled = false;
            this.tbLastName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(109, 262);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(118, 20);
            this.tbLastName.TabIndex = 10;
            this.tbLastName.ThemeName = "ControlDefault";
            this.tbLastName.ToolTipText = null;
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = false;
            this.lblOr.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOr.ForeColor = System.Drawing.Color.Black;
            this.lblOr.Location = new System.Drawing.Point(15, 262);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(88, 20);
            this.lblOr.TabIndex = 71;
            this.lblOr.Text = "For Last Name";
            this.lblOr.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOr.ThemeName = "ControlDefault";
            this.lblOr.ToolTipText = null;
            // 
            // ddAmountOperator
            // 
            this.ddAmountOperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAmountOperator.AutoSelectDefaultWhenCleared = true;
            this.ddAmountOperator.AutoSize = false;
            this.ddAmountOperator.DefaultItemsCountInDropDown = 20;
            this.ddAmountOperator.Disabled = false;
            this.ddAmountOperator.DropDownAnimationEnabled = true;
            this.ddAmountOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAmountOperator.Location = new System.Drawing.Point(109, 109);
            this.ddAmountOperator.MaxDropDownItems = 20;
            this.ddAmountOperator.Name = "ddAmountOperator";
            this.ddAmountOperator.Size = new System.Drawing.Size(44, 20);
            this.ddAmountOperator.TabIndex = 4;
            this.ddAmountOperator.ThemeName = "ControlDefault";
            this.ddAmountOperator.ToolTipText = null;
            // 
            // emAmount
            // 
            this.emAmount.AutoSize = false;
            this.emAmount.Disabled = false;
            this.emAmount.EnableNullValueInput = true;
            this.emAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emAmount.Location = new System.Drawing.Point(159, 109);
            this.emAmount.Mask = "C2";
            this.emAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emAmount.Name = "emAmount";
            this.emAmount.Size = new System.Drawing.Size(92, 20);
            this.emAmount.TabIndex = 5;
            this.emAmount.TabStop = false;
            this.emAmount.Text = "$0.00";
            this.emAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emAmount.ToolTipText = null;
            // 
            // uoDatePostedRange
            // 
            this.uoDatePostedRange.Location = new System.Drawing.Point(109, 29);
            this.uoDatePostedRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uoDatePostedRange.Name = "uoDatePostedRange";
            this.uoDatePostedRange.Size = new System.Drawing.Size(317, 22);
            this.uoDatePostedRange.TabIndex = 1;
            // 
            // uoDateRecognizedRange
            // 
            this.uoDateRecognizedRange.Location = new System.Drawing.Point(109, 56);
            this.uoDateRecognizedRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uoDateRecognizedRange.Name = "uoDateRecognizedRange";
            this.uoDateRecognizedRange.Size = new System.Drawing.Size(317, 22);
            this.uoDateRecognizedRange.TabIndex = 2;
            // 
            // PostingsSearchBasicUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.uoDateRecognizedRange);
            this.Controls.Add(this.uoDatePostedRange);
            this.Controls.Add(this.emAmount);
            this.Controls.Add(this.ddAmountOperator);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.lblActivity);
            this.Controls.Add(this.ddActivityList);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.lblPrintReceipt);
            this.Controls.Add(this.ddPrintReceipt);
            this.Controls.Add(this.lblCheckNumber);
            this.Controls.Add(this.tbCheckNumber);
            this.Controls.Add(this.ddPaymentMethod);
            this.Controls.Add(this.lblAvail);
            this.Controls.Add(this.lblDateRecognized);
            this.Controls.Add(this.lblDatePosted);
            this.Controls.Add(this.lblMemberId);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblPostingType);
            this.Controls.Add(this.lblGroupList);
            this.Controls.Add(this.ddAvailability);
            this.Controls.Add(this.tbMemberId);
            this.Controls.Add(this.ddPostingType);
            this.Controls.Add(this.ddGroupList);
            this.Name = "PostingsSearchBasicUserControl";
            this.Size = new System.Drawing.Size(646, 363);
            ((System.ComponentModel.ISupportInitialize)(this.ddGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatePosted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateRecognized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPrintReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivityList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAmountOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emAmount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadContextMenu popTextContextMenu;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
        private Telerik.WinControls.UI.RadContextMenu popStatusContextMenu;
        private MtComboBox ddGroupList;
        private MtComboBox ddPostingType;
        private MtTextBoxControl tbMemberId;
        private MtComboBox ddAvailability;
        private MtLabel lblGroupList;
        private MtLabel lblPostingType;
        private MtLabel lblAmount;
        private MtLabel lblPaymentMethod;
        private MtLabel lblMemberId;
        private MtLabel lblDatePosted;
        private MtLabel lblDateRecognized;
        private MtLabel lblAvail;
        private MtComboBox ddPaymentMethod;
        private MtTextBoxControl tbCheckNumber;
        private MtLabel lblCheckNumber;
        private MtLabel lblPrintReceipt;
        private MtComboBox ddPrintReceipt;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtLabel lblActivity;
        private MtComboBox ddActivityList;
        private MtTextBoxControl tbLastName;
        private MtLabel lblOr;
        private MtComboBox ddAmountOperator;
        private MtMaskedEditBox emAmount;
        private Shared.UserControls.DateRangeBasicSearchUserControl uoDatePostedRange;
        private Shared.UserControls.DateRangeBasicSearchUserControl uoDateRecognizedRange;
    }
}
