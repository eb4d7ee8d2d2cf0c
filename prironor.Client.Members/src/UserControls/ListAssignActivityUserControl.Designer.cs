namespace prironor.Client.Members.UserControls
{
    partial class ListAssignActivityUserControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListAssignActivityUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblActivity = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheckIn = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheckOut = new prironor.Shared.CustomControls.MtLabel();
            this.lblRole = new prironor.Shared.CustomControls.MtLabel();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.ddActivity = new prironor.Shared.CustomControls.MtComboBox();
            this.ddRole = new prironor.Shared.CustomControls.MtComboBox();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.ddPostingType = new prironor.Shared.CustomControls.MtComboBox();
            this.ddPaymentMethod = new prironor.Shared.CustomControls.MtComboBox();
            this.dtEndDateTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.dtEndDateDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtStartDateTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.dtStartDateDate = new prironor.Shared.CustomControls.MtDateBox();
            this.tbAttendanceComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnAttendanceStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.gbAttendanceData = new prironor.Shared.CustomControls.MtGroupBox();
            this.gbPostingData = new prironor.Shared.CustomControls.MtGroupBox();
            this.btnPostingPrivateComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnPostingStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.tbPrivateComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPostingComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCheck = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAmount = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblPrivateComments = new prironor.Shared.CustomControls.MtLabel();
            this.lblMethod = new prironor.Shared.CustomControls.MtLabel();
            this.lblPostingType = new prironor.Shared.CustomControls.MtLabel();
            this.lblAmount = new prironor.Shared.CustomControls.MtLabel();
            this.lblCheck = new prironor.Shared.CustomControls.MtLabel();
            this.lblPostingComments = new prironor.Shared.CustomControls.MtLabel();
            this.tbOutput = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblOutput = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAttendanceComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttendanceStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAttendanceData)).BeginInit();
            this.gbAttendanceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPostingData)).BeginInit();
            this.gbPostingData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPostingPrivateComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPostingStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostingComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = false;
            this.lblActivity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivity.Location = new System.Drawing.Point(5, 24);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(67, 20);
            this.lblActivity.TabIndex = 12;
            this.lblActivity.Text = "Activity";
            this.lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivity.ThemeName = "ControlDefault";
            this.lblActivity.ToolTipText = null;
            // 
            // lblCheckIn
            // 
            this.lblCheckIn.AutoSize = false;
            this.lblCheckIn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheckIn.Location = new System.Drawing.Point(6, 50);
            this.lblCheckIn.Name = "lblCheckIn";
            this.lblCheckIn.Size = new System.Drawing.Size(67, 20);
            this.lblCheckIn.TabIndex = 13;
            this.lblCheckIn.Text = "Check-In";
            this.lblCheckIn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckIn.ThemeName = "ControlDefault";
            this.lblCheckIn.ToolTipText = null;
            // 
            // lblCheckOut
            // 
            this.lblCheckOut.AutoSize = false;
            this.lblCheckOut.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheckOut.Location = new System.Drawing.Point(6, 77);
            this.lblCheckOut.Name = "lblCheckOut";
            this.lblCheckOut.Size = new System.Drawing.Size(67, 20);
            this.lblCheckOut.TabIndex = 13;
            this.lblCheckOut.Text = "Check-Out";
            this.lblCheckOut.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheckOut.ThemeName = "ControlDefault";
            this.lblCheckOut.ToolTipText = null;
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = false;
            this.lblRole.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRole.Location = new System.Drawing.Point(6, 103);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(67, 20);
            this.lblRole.TabIndex = 14;
            this.lblRole.Text = "Role";
            this.lblRole.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRole.ThemeName = "ControlDefault";
            this.lblRole.ToolTipText = null;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(6, 129);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(67, 20);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.Location = new System.Drawing.Point(6, 155);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(67, 20);
            this.lblComments.TabIndex = 15;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // ddActivity
            // 
            this.ddActivity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActivity.AutoSize = false;
            this.ddActivity.DefaultItemsCountInDropDown = 20;
            this.ddActivity.Disabled = false;
            this.ddActivity.DropDownAnimationEnabled = true;
            this.ddActivity.Location = new System.Drawing.Point(79, 24);
            this.ddActivity.MaxDropDownItems = 20;
            this.ddActivity.Name = "ddActivity";
            this.ddActivity.Size = new System.Drawing.Size(267, 20);
            this.ddActivity.TabIndex = 0;
            this.ddActivity.ThemeName = "ControlDefault";
            this.ddActivity.ToolTipText = null;
            // 
            // ddRole
            // 
            this.ddRole.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRole.AutoSize = false;
            this.ddRole.DefaultItemsCountInDropDown = 20;
            this.ddRole.Disabled = false;
            this.ddRole.DropDownAnimationEnabled = true;
            this.ddRole.Location = new System.Drawing.Point(79, 103);
            this.ddRole.MaxDropDownItems = 20;
            this.ddRole.Name = "ddRole";
            this.ddRole.Size = new System.Drawing.Size(188, 20);
            this.ddRole.TabIndex = 5;
            this.ddRole.ThemeName = "ControlDefault";
            this.ddRole.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Location = new System.Drawing.Point(79, 129);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(188, 20);
            this.ddStatus.TabIndex = 6;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.DropDownAnimationEnabled = true;
            this.ddPostingType.Location = new System.Drawing.Point(122, 30);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new System.Drawing.Size(180, 20);
            this.ddPostingType.TabIndex = 0;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // ddPaymentMethod
            // 
            this.ddPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPaymentMethod.AutoSize = false;
            this.ddPaymentMethod.DefaultItemsCountInDropDown = 20;
            this.ddPaymentMethod.Disabled = false;
            this.ddPaymentMethod.DropDownAnimationEnabled = true;
            this.ddPaymentMethod.Location = new System.Drawing.Point(122, 106);
            this.ddPaymentMethod.MaxDropDownItems = 20;
            this.ddPaymentMethod.Name = "ddPaymentMethod";
            this.ddPaymentMethod.Size = new System.Drawing.Size(180, 20);
            this.ddPaymentMethod.TabIndex = 3;
            this.ddPaymentMethod.ThemeName = "ControlDefault";
            this.ddPaymentMethod.ToolTipText = null;
            // 
            // dtEndDateTime
            // 
            this.dtEndDateTime.AutoSize = false;
            this.dtEndDateTime.Disabled = false;
            this.dtEndDateTime.Location = new System.Drawing.Point(180, 77);
            this.dtEndDateTime.Mask = "hh:mm tt";
            this.dtEndDateTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtEndDateTime.Name = "dtEndDateTime";
            this.dtEndDateTime.NullText = "00:00";
            this.dtEndDateTime.Size = new System.Drawing.Size(71, 22);
            this.dtEndDateTime.TabIndex = 4;
            this.dtEndDateTime.TabStop = false;
            this.dtEndDateTime.Text = "12:00 PM";
            this.dtEndDateTime.ThemeName = "ControlDefault";
            this.dtEndDateTime.ToolTipText = null;
            // 
            // dtEndDateDate
            // 
            this.dtEndDateDate.AutoSize = false;
            this.dtEndDateDate.Disabled = false;
            this.dtEndDateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDateDate.Location = new System.Drawing.Point(79, 77);
            this.dtEndDateDate.Name = "dtEndDateDate";
            this.dtEndDateDate.Size = new System.Drawing.Size(95, 20);
            this.dtEndDateDate.TabIndex = 3;
            this.dtEndDateDate.TabStop = false;
            this.dtEndDateDate.ThemeName = "ControlDefault";
            this.dtEndDateDate.ToolTipText = null;
            this.dtEndDateDate.Value = new System.DateTime(0L);
            // 
            // dtStartDateTime
            // 
            this.dtStartDateTime.AutoSize = false;
            this.dtStartDateTime.Disabled = false;
            this.dtStartDateTime.Location = new System.Drawing.Point(180, 50);
            this.dtStartDateTime.Mask = "hh:mm tt";
            this.dtStartDateTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtStartDateTime.Name = "dtStartDateTime";
            this.dtStartDateTime.NullText = "00:00";
            this.dtStartDateTime.Size = new System.Drawing.Size(71, 22);
            this.dtStartDateTime.TabIndex = 2;
            this.dtStartDateTime.TabStop = false;
            this.dtStartDateTime.Text = "12:00 PM";
            this.dtStartDateTime.ThemeName = "ControlDefault";
            this.dtStartDateTime.ToolTipText = null;
            // 
            // dtStartDateDate
            // 
            this.dtStartDateDate.AutoSize = false;
            this.dtStartDateDate.Disabled = false;
            this.dtStartDateDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDateDate.Location = new System.Drawing.Point(79, 50);
            this.dtStartDateDate.Name = "dtStartDateDate";
            this.dtStartDateDate.Size = new System.Drawing.Size(95, 20);
            this.dtStartDateDate.TabIndex = 1;
            this.dtStartDateDate.TabStop = false;
            this.dtStartDateDate.ThemeName = "ControlDefault";
            this.dtStartDateDate.ToolTipText = null;
            this.dtStartDateDate.Value = new System.DateTime(0L);
            // 
            // tbAttendanceComments
            // 
            this.tbAttendanceComments.AcceptsReturn = true;
            this.tbAttendanceComments.Disabled = false;
            this.tbAttendanceComments.IsReadOnlyMt = false;
            this.tbAttendanceComments.Location = new System.Drawing.Point(79, 155);
            this.tbAttendanceComments.MaxLength = 100;
            this.tbAttendanceComments.Multiline = true;
            this.tbAttendanceComments.Name = "tbAttendanceComments";
            this.tbAttendanceComments.ShowNullText = true;
            this.tbAttendanceComments.Size = new System.Drawing.Size(329, 45);
            this.tbAttendanceComments.TabIndex = 7;
            this.tbAttendanceComments.ToolTipText = null;
            // 
            // btnAttendanceStoredComment
            // 
            this.btnAttendanceStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAttendanceStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAttendanceStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnAttendanceStoredComment.Image")));
            this.btnAttendanceStoredComment.Location = new System.Drawing.Point(411, 178);
            this.btnAttendanceStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAttendanceStoredComment.Name = "btnAttendanceStoredComment";
            this.btnAttendanceStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAttendanceStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnAttendanceStoredComment.TabIndex = 8;
            this.btnAttendanceStoredComment.Text = "loadStoredCommentButton1";
            this.btnAttendanceStoredComment.ThemeName = "ControlDefault";
            this.btnAttendanceStoredComment.ToolTipText = "";
            // 
            // gbAttendanceData
            // 
            this.gbAttendanceData.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbAttendanceData.Controls.Add(this.tbAttendanceComments);
            this.gbAttendanceData.Controls.Add(this.lblActivity);
            this.gbAttendanceData.Controls.Add(this.btnAttendanceStoredComment);
            this.gbAttendanceData.Controls.Add(this.lblCheckIn);
            this.gbAttendanceData.Controls.Add(this.lblCheckOut);
            this.gbAttendanceData.Controls.Add(this.dtEndDateTime);
            this.gbAttendanceData.Controls.Add(this.lblRole);
            this.gbAttendanceData.Controls.Add(this.dtEndDateDate);
            this.gbAttendanceData.Controls.Add(this.lblStatus);
            this.gbAttendanceData.Controls.Add(this.dtStartDateTime);
            this.gbAttendanceData.Controls.Add(this.lblComments);
            this.gbAttendanceData.Controls.Add(this.dtStartDateDate);
            this.gbAttendanceData.Controls.Add(this.ddActivity);
            this.gbAttendanceData.Controls.Add(this.ddRole);
            this.gbAttendanceData.Controls.Add(this.ddStatus);
            this.gbAttendanceData.HeaderText = "Attendance";
            this.gbAttendanceData.Location = new System.Drawing.Point(3, 3);
            this.gbAttendanceData.Name = "gbAttendanceData";
            this.gbAttendanceData.Size = new System.Drawing.Size(449, 214);
            this.gbAttendanceData.TabIndex = 0;
            this.gbAttendanceData.Text = "Attendance";
            // 
            // gbPostingData
            // 
            this.gbPostingData.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPostingData.Controls.Add(this.btnPostingPrivateComment);
            this.gbPostingData.Controls.Add(this.btnPostingStoredComment);
            this.gbPostingData.Controls.Add(this.tbPrivateComments);
            this.gbPostingData.Controls.Add(this.tbPostingComments);
            this.gbPostingData.Controls.Add(this.tbCheck);
            this.gbPostingData.Controls.Add(this.tbAmount);
            this.gbPostingData.Controls.Add(this.lblPrivateComments);
            this.gbPostingData.Controls.Add(this.lblMethod);
            this.gbPostingData.Controls.Add(this.lblPostingType);
            this.gbPostingData.Controls.Add(this.lblAmount);
            this.gbPostingData.Controls.Add(this.lblCheck);
            this.gbPostingData.Controls.Add(this.lblPostingComments);
            this.gbPostingData.Controls.Add(this.ddPostingType);
            this.gbPostingData.Controls.Add(this.ddPaymentMethod);
            this.gbPostingData.HeaderText = "Posting (optional)";
            this.gbPostingData.Location = new System.Drawing.Point(3, 223);
            this.gbPostingData.Name = "gbPostingData";
            this.gbPostingData.Size = new System.Drawing.Size(449, 222);
            this.gbPostingData.TabIndex = 1;
            this.gbPostingData.Text = "Posting (optional)";
            // 
            // btnPostingPrivateComment
            // 
            this.btnPostingPrivateComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPostingPrivateComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnPostingPrivateComment.Image = ((System.Drawing.Image)(resources.GetObject("btnPostingPrivateComment.Image")));
            this.btnPostingPrivateComment.Location = new System.Drawing.Point(411, 192);
            this.btnPostingPrivateComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnPostingPrivateComment.Name = "btnPostingPrivateComment";
            this.btnPostingPrivateComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnPostingPrivateComment.Size = new System.Drawing.Size(22, 22);
            this.btnPostingPrivateComment.TabIndex = 7;
            this.btnPostingPrivateComment.Text = "loadStoredCommentButton3";
            this.btnPostingPrivateComment.ThemeName = "ControlDefault";
            this.btnPostingPrivateComment.ToolTipText = "";
            // 
            // btnPostingStoredComment
            // 
            this.btnPostingStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPostingStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnPostingStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnPostingStoredComment.Image")));
            this.btnPostingStoredComment.Location = new System.Drawing.Point(411, 148);
            this.btnPostingStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnPostingStoredComment.Name = "btnPostingStoredComment";
            this.btnPostingStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnPostingStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnPostingStoredComment.TabIndex = 5;
            this.btnPostingStoredComment.Text = "loadStoredCommentButton2";
            this.btnPostingStoredComment.ThemeName = "ControlDefault";
            this.btnPostingStoredComment.ToolTipText = "";
            // 
            // tbPrivateComments
            // 
            this.tbPrivateComments.AcceptsReturn = true;
            this.tbPrivateComments.Disabled = false;
            this.tbPrivateComments.IsReadOnlyMt = false;
            this.tbPrivateComments.Location = new System.Drawing.Point(122, 176);
            this.tbPrivateComments.MaxLength = 100;
            this.tbPrivateComments.Multiline = true;
            this.tbPrivateComments.Name = "tbPrivateComments";
            this.tbPrivateComments.ShowNullText = true;
            this.tbPrivateComments.Size = new System.Drawing.Size(286, 38);
            this.tbPrivateComments.TabIndex = 6;
            this.tbPrivateComments.ToolTipText = null;
            // 
            // tbPostingComments
            // 
            this.tbPostingComments.AcceptsReturn = true;
            this.tbPostingComments.Disabled = false;
            this.tbPostingComments.IsReadOnlyMt = false;
            this.tbPostingComments.Location = new System.Drawing.Point(122, 132);
            this.tbPostingComments.MaxLength = 100;
            this.tbPostingComments.Multiline = true;
            this.tbPostingComments.Name = "tbPostingComments";
            this.tbPostingComments.ShowNullText = true;
            this.tbPostingComments.Size = new System.Drawing.Size(286, 38);
            this.tbPostingComments.TabIndex = 4;
            this.tbPostingComments.ToolTipText = null;
            // 
            // tbCheck
            // 
            this.tbCheck.Disabled = false;
            this.tbCheck.IsReadOnlyMt = false;
            this.tbCheck.Location = new System.Drawing.Point(122, 80);
            this.tbCheck.MaxLength = 100;
            this.tbCheck.Name = "tbCheck";
            this.tbCheck.ShowNullText = true;
            this.tbCheck.Size = new System.Drawing.Size(100, 20);
            this.tbCheck.TabIndex = 2;
            this.tbCheck.ThemeName = "ControlDefault";
            this.tbCheck.ToolTipText = null;
            // 
            // tbAmount
            // 
            this.tbAmount.AutoSize = false;
            this.tbAmount.Disabled = false;
            this.tbAmount.EnableNullValueInput = true;
            this.tbAmount.Location = new System.Drawing.Point(122, 56);
            this.tbAmount.Mask = "C";
            this.tbAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(82, 18);
            this.tbAmount.TabIndex = 1;
            this.tbAmount.TabStop = false;
            this.tbAmount.Text = "$0.00";
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbAmount.ThemeName = "ControlDefault";
            this.tbAmount.ToolTipText = null;
            // 
            // lblPrivateComments
            // 
            this.lblPrivateComments.AutoSize = false;
            this.lblPrivateComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivateComments.Location = new System.Drawing.Point(13, 176);
            this.lblPrivateComments.Name = "lblPrivateComments";
            this.lblPrivateComments.Size = new System.Drawing.Size(106, 20);
            this.lblPrivateComments.TabIndex = 26;
            this.lblPrivateComments.Text = "Private Comments";
            this.lblPrivateComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrivateComments.ThemeName = "ControlDefault";
            this.lblPrivateComments.ToolTipText = null;
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = false;
            this.lblMethod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMethod.Location = new System.Drawing.Point(49, 106);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(67, 20);
            this.lblMethod.TabIndex = 25;
            this.lblMethod.Text = "Method";
            this.lblMethod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMethod.ThemeName = "ControlDefault";
            this.lblMethod.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostingType.Location = new System.Drawing.Point(10, 30);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new System.Drawing.Size(106, 20);
            this.lblPostingType.TabIndex = 21;
            this.lblPostingType.Text = "Posting Type";
            this.lblPostingType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAmount.Location = new System.Drawing.Point(49, 56);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(67, 20);
            this.lblAmount.TabIndex = 22;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.ThemeName = "ControlDefault";
            this.lblAmount.ToolTipText = null;
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = false;
            this.lblCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCheck.Location = new System.Drawing.Point(63, 80);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(53, 20);
            this.lblCheck.TabIndex = 23;
            this.lblCheck.Text = "Check";
            this.lblCheck.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCheck.ThemeName = "ControlDefault";
            this.lblCheck.ToolTipText = null;
            // 
            // lblPostingComments
            // 
            this.lblPostingComments.AutoSize = false;
            this.lblPostingComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostingComments.Location = new System.Drawing.Point(52, 132);
            this.lblPostingComments.Name = "lblPostingComments";
            this.lblPostingComments.Size = new System.Drawing.Size(67, 20);
            this.lblPostingComments.TabIndex = 24;
            this.lblPostingComments.Text = "Comments";
            this.lblPostingComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingComments.ThemeName = "ControlDefault";
            this.lblPostingComments.ToolTipText = null;
            // 
            // tbOutput
            // 
            this.tbOutput.AcceptsReturn = true;
            this.tbOutput.BackColor = System.Drawing.SystemColors.Info;
            this.tbOutput.Disabled = false;
            this.tbOutput.IsReadOnly = true;
            this.tbOutput.IsReadOnlyMt = true;
            this.tbOutput.Location = new System.Drawing.Point(465, 27);
            this.tbOutput.MaxLength = 100;
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ShowNullText = true;
            this.tbOutput.Size = new System.Drawing.Size(294, 418);
            this.tbOutput.TabIndex = 2;
            this.tbOutput.ToolTipText = null;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = false;
            this.lblOutput.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.Location = new System.Drawing.Point(465, 3);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(294, 18);
            this.lblOutput.TabIndex = 1;
            this.lblOutput.Text = "Assignment results:";
            this.lblOutput.ThemeName = "ControlDefault";
            this.lblOutput.ToolTipText = null;
            // 
            // ListAssignActivityUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbOutput);
            this.Controls.Add(this.gbPostingData);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.gbAttendanceData);
            this.Name = "ListAssignActivityUserControl";
            this.Size = new System.Drawing.Size(767, 451);
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheckOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPaymentMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAttendanceComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttendanceStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAttendanceData)).EndInit();
            this.gbAttendanceData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPostingData)).EndInit();
            this.gbPostingData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnPostingPrivateComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPostingStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivateComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostingComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivateComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblActivity;
        private prironor.Shared.CustomControls.MtLabel lblCheckIn;
        private prironor.Shared.CustomControls.MtLabel lblCheckOut;
        private prironor.Shared.CustomControls.MtLabel lblRole;
        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtComboBox ddActivity;
        private prironor.Shared.CustomControls.MtComboBox ddRole;
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        private prironor.Shared.CustomControls.MtComboBox ddPostingType;
        private prironor.Shared.CustomControls.MtComboBox ddPaymentMethod;
        private prironor.Shared.CustomControls.MtMaskedTimeBox dtEndDateTime;
        private prironor.Shared.CustomControls.MtDateBox dtEndDateDate;
        private prironor.Shared.CustomControls.MtMaskedTimeBox dtStartDateTime;
        private prironor.Shared.CustomControls.MtDateBox dtStartDateDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAttendanceComments;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnAttendanceStoredComment;
        private prironor.Shared.CustomControls.MtGroupBox gbAttendanceData;
        private prironor.Shared.CustomControls.MtGroupBox gbPostingData;
        private prironor.Shared.CustomControls.MtLabel lblPrivateComments;
        private prironor.Shared.CustomControls.MtLabel lblMethod;
        private prironor.Shared.CustomControls.MtLabel lblPostingType;
        private prironor.Shared.CustomControls.MtLabel lblAmount;
        private prironor.Shared.CustomControls.MtLabel lblCheck;
        private prironor.Shared.CustomControls.MtLabel lblPostingComments;
        private prironor.Shared.CustomControls.MtMaskedEditBox tbAmount;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPostingComments;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnPostingPrivateComment;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnPostingStoredComment;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivateComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCheck;
        private prironor.Shared.CustomControls.MtLabelTitle lblOutput;
        private prironor.Shared.CustomControls.MtTextBoxControl tbOutput;
    }
}
