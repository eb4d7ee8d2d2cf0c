namespace prironor.Client.Reports.UserControls.Settings
{
    partial class GroupAccountStatementUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupAccountStatementUserControl));
            this.tbFreeformTop = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbFreeformBottom = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbRemitReturnAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgShowRemittance = new prironor.Shared.CustomControls.MtToggle();
            this.tbRemitTagLine = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgShowMembers = new prironor.Shared.CustomControls.MtToggle();
            this.tgShowBalanceForward = new prironor.Shared.CustomControls.MtToggle();
            this.lblBalanceForwardDate = new prironor.Shared.CustomControls.MtLabel();
            this.dtBalanceForwardDate = new prironor.Shared.CustomControls.MtDateBox();
            this.lblShowBalanceForward = new prironor.Shared.CustomControls.MtLabel();
            this.gbBalanceForward = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblBalanceForwardHint = new prironor.Shared.CustomControls.MtLabelTitle();
            this.gbRemittance = new prironor.Shared.CustomControls.MtGroupBox();
            this.btnStoredCommentRemitReturnAddr = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnStoredCommentRemitTag = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.lblRemittanceHint = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblShowRemittance = new prironor.Shared.CustomControls.MtLabel();
            this.gbStatementText = new prironor.Shared.CustomControls.MtGroupBox();
            this.btnStoredCommentFreeformBottom = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnStoredCommentFreeformTop = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.lblStatementTextHint = new prironor.Shared.CustomControls.MtLabelTitle();
            this.gbMembers = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblFriendFamilyHint = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblShowMembers = new prironor.Shared.CustomControls.MtLabel();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbFreeformTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFreeformBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemitReturnAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowRemittance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemitTagLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowBalanceForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBalanceForwardDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBalanceForwardDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowBalanceForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBalanceForward)).BeginInit();
            this.gbBalanceForward.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBalanceForwardHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRemittance)).BeginInit();
            this.gbRemittance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentRemitReturnAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentRemitTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRemittanceHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowRemittance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatementText)).BeginInit();
            this.gbStatementText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatementTextHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMembers)).BeginInit();
            this.gbMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFriendFamilyHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // tbFreeformTop
            // 
            this.tbFreeformTop.AcceptsReturn = true;
            this.tbFreeformTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFreeformTop.Disabled = false;
            this.tbFreeformTop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbFreeformTop.IsReadOnlyMt = false;
            this.tbFreeformTop.Location = new System.Drawing.Point(14, 45);
            this.tbFreeformTop.MaxLength = 500;
            this.tbFreeformTop.Multiline = true;
            this.tbFreeformTop.Name = "tbFreeformTop";
            this.tbFreeformTop.NullText = "Upper Text";
            this.tbFreeformTop.ShowNullText = true;
            this.tbFreeformTop.Size = new System.Drawing.Size(257, 132);
            this.tbFreeformTop.TabIndex = 0;
            this.tbFreeformTop.ToolTipText = null;
            // 
            // tbFreeformBottom
            // 
            this.tbFreeformBottom.AcceptsReturn = true;
            this.tbFreeformBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFreeformBottom.Disabled = false;
            this.tbFreeformBottom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbFreeformBottom.IsReadOnlyMt = false;
            this.tbFreeformBottom.Location = new System.Drawing.Point(14, 195);
            this.tbFreeformBottom.MaxLength = 500;
            this.tbFreeformBottom.Multiline = true;
            this.tbFreeformBottom.Name = "tbFreeformBottom";
            this.tbFreeformBottom.NullText = "Lower Text";
            this.tbFreeformBottom.ShowNullText = true;
            this.tbFreeformBottom.Size = new System.Drawing.Size(257, 146);
            this.tbFreeformBottom.TabIndex = 2;
            this.tbFreeformBottom.ToolTipText = null;
            // 
            // tbRemitReturnAddress
            // 
            this.tbRemitReturnAddress.AcceptsReturn = true;
            this.tbRemitReturnAddress.CausesValidation = false;
            this.tbRemitReturnAddress.Disabled = false;
            this.tbRemitReturnAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbRemitReturnAddress.IsReadOnlyMt = false;
            this.tbRemitReturnAddress.Location = new System.Drawing.Point(14, 71);
            this.tbRemitReturnAddress.MaxLength = 500;
            this.tbRemitReturnAddress.Multiline = true;
            this.tbRemitReturnAddress.Name = "tbRemitReturnAddress";
            this.tbRemitReturnAddress.NullText = "Return Address";
            this.tbRemitReturnAddress.ShowNullText = true;
            this.tbRemitReturnAddress.Size = new System.Drawing.Size(322, 84);
            this.tbRemitReturnAddress.TabIndex = 1;
            this.tbRemitReturnAddress.ToolTipText = null;
            // 
            // tgShowRemittance
            // 
            this.tgShowRemittance.AllowAnimation = false;
            this.tgShowRemittance.CausesValidation = false;
            this.tgShowRemittance.Disabled = false;
            this.tgShowRemittance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowRemittance.Location = new System.Drawing.Point(74, 44);
            this.tgShowRemittance.Name = "tgShowRemittance";
            this.tgShowRemittance.OffText = "NO";
            this.tgShowRemittance.OnText = "YES";
            this.tgShowRemittance.Size = new System.Drawing.Size(50, 20);
            this.tgShowRemittance.SwitchElasticity = 0.2D;
            this.tgShowRemittance.TabIndex = 0;
            this.tgShowRemittance.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgShowRemittance.ToolTipText = null;
            this.tgShowRemittance.Value = false;
            // 
            // tbRemitTagLine
            // 
            this.tbRemitTagLine.AcceptsReturn = true;
            this.tbRemitTagLine.CausesValidation = false;
            this.tbRemitTagLine.Disabled = false;
            this.tbRemitTagLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbRemitTagLine.IsReadOnlyMt = false;
            this.tbRemitTagLine.Location = new System.Drawing.Point(14, 161);
            this.tbRemitTagLine.MaxLength = 500;
            this.tbRemitTagLine.Multiline = true;
            this.tbRemitTagLine.Name = "tbRemitTagLine";
            this.tbRemitTagLine.NullText = "Tag Line";
            this.tbRemitTagLine.ShowNullText = true;
            this.tbRemitTagLine.Size = new System.Drawing.Size(322, 42);
            this.tbRemitTagLine.TabIndex = 3;
            this.tbRemitTagLine.ToolTipText = null;
            // 
            // tgShowMembers
            // 
            this.tgShowMembers.AllowAnimation = false;
            this.tgShowMembers.CausesValidation = false;
            this.tgShowMembers.Disabled = false;
            this.tgShowMembers.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowMembers.Location = new System.Drawing.Point(74, 45);
            this.tgShowMembers.Name = "tgShowMembers";
            this.tgShowMembers.OffText = "NO";
            this.tgShowMembers.OnText = "YES";
            this.tgShowMembers.Size = new System.Drawing.Size(50, 20);
            this.tgShowMembers.SwitchElasticity = 0.2D;
            this.tgShowMembers.TabIndex = 0;
            this.tgShowMembers.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgShowMembers.ToolTipText = null;
            this.tgShowMembers.Value = false;
            // 
            // tgShowBalanceForward
            // 
            this.tgShowBalanceForward.AllowAnimation = false;
            this.tgShowBalanceForward.CausesValidation = false;
            this.tgShowBalanceForward.Disabled = false;
            this.tgShowBalanceForward.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgShowBalanceForward.Location = new System.Drawing.Point(74, 45);
            this.tgShowBalanceForward.Name = "tgShowBalanceForward";
            this.tgShowBalanceForward.OffText = "NO";
            this.tgShowBalanceForward.OnText = "YES";
            this.tgShowBalanceForward.Size = new System.Drawing.Size(50, 20);
            this.tgShowBalanceForward.SwitchElasticity = 0.2D;
            this.tgShowBalanceForward.TabIndex = 0;
            this.tgShowBalanceForward.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgShowBalanceForward.ToolTipText = null;
            this.tgShowBalanceForward.Value = false;
            // 
            // lblBalanceForwardDate
            // 
            this.lblBalanceForwardDate.AutoSize = false;
            this.lblBalanceForwardDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBalanceForwardDate.Location = new System.Drawing.Point(17, 72);
            this.lblBalanceForwardDate.Name = "lblBalanceForwardDate";
            this.lblBalanceForwardDate.Size = new System.Drawing.Size(50, 20);
            this.lblBalanceForwardDate.TabIndex = 16;
            this.lblBalanceForwardDate.Text = "Date";
            this.lblBalanceForwardDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBalanceForwardDate.ThemeName = "ControlDefault";
            this.lblBalanceForwardDate.ToolTipText = null;
            // 
            // dtBalanceForwardDate
            // 
            this.dtBalanceForwardDate.AutoSize = false;
            this.dtBalanceForwardDate.CausesValidation = false;
            this.dtBalanceForwardDate.Disabled = false;
            this.dtBalanceForwardDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtBalanceForwardDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBalanceForwardDate.Location = new System.Drawing.Point(74, 71);
            this.dtBalanceForwardDate.Name = "dtBalanceForwardDate";
            this.dtBalanceForwardDate.Size = new System.Drawing.Size(95, 20);
            this.dtBalanceForwardDate.TabIndex = 1;
            this.dtBalanceForwardDate.TabStop = false;
            this.dtBalanceForwardDate.Text = "12/01/2021";
            this.dtBalanceForwardDate.ThemeName = "ControlDefault";
            this.dtBalanceForwardDate.ToolTipText = null;
            this.dtBalanceForwardDate.Value = new System.DateTime(2021, 12, 1, 0, 0, 0, 0);
            // 
            // lblShowBalanceForward
            // 
            this.lblShowBalanceForward.AutoSize = false;
            this.lblShowBalanceForward.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowBalanceForward.Location = new System.Drawing.Point(21, 45);
            this.lblShowBalanceForward.Name = "lblShowBalanceForward";
            this.lblShowBalanceForward.Size = new System.Drawing.Size(46, 20);
            this.lblShowBalanceForward.TabIndex = 18;
            this.lblShowBalanceForward.Text = "Enable";
            this.lblShowBalanceForward.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowBalanceForward.ThemeName = "ControlDefault";
            this.lblShowBalanceForward.ToolTipText = null;
            // 
            // gbBalanceForward
            // 
            this.gbBalanceForward.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbBalanceForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBalanceForward.Controls.Add(this.lblBalanceForwardHint);
            this.gbBalanceForward.Controls.Add(this.lblShowBalanceForward);
            this.gbBalanceForward.Controls.Add(this.dtBalanceForwardDate);
            this.gbBalanceForward.Controls.Add(this.lblBalanceForwardDate);
            this.gbBalanceForward.Controls.Add(this.tgShowBalanceForward);
            this.gbBalanceForward.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbBalanceForward.HeaderText = "Balance Forward";
            this.gbBalanceForward.Location = new System.Drawing.Point(320, 3);
            this.gbBalanceForward.Name = "gbBalanceForward";
            this.gbBalanceForward.Size = new System.Drawing.Size(369, 104);
            this.gbBalanceForward.TabIndex = 2;
            this.gbBalanceForward.Text = "Balance Forward";
            // 
            // lblBalanceForwardHint
            // 
            this.lblBalanceForwardHint.AutoSize = false;
            this.lblBalanceForwardHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanceForwardHint.ForeColor = System.Drawing.Color.Navy;
            this.lblBalanceForwardHint.Location = new System.Drawing.Point(18, 21);
            this.lblBalanceForwardHint.Name = "lblBalanceForwardHint";
            this.lblBalanceForwardHint.Size = new System.Drawing.Size(335, 18);
            this.lblBalanceForwardHint.TabIndex = 23;
            this.lblBalanceForwardHint.Text = "Hide postings through a certain date, and show as a sum only.";
            this.lblBalanceForwardHint.ThemeName = "ControlDefault";
            this.lblBalanceForwardHint.ToolTipText = null;
            // 
            // gbRemittance
            // 
            this.gbRemittance.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbRemittance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRemittance.Controls.Add(this.btnStoredCommentRemitReturnAddr);
            this.gbRemittance.Controls.Add(this.btnStoredCommentRemitTag);
            this.gbRemittance.Controls.Add(this.lblRemittanceHint);
            this.gbRemittance.Controls.Add(this.lblShowRemittance);
            this.gbRemittance.Controls.Add(this.tgShowRemittance);
            this.gbRemittance.Controls.Add(this.tbRemitTagLine);
            this.gbRemittance.Controls.Add(this.tbRemitReturnAddress);
            this.gbRemittance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbRemittance.HeaderText = "Remittance Advice";
            this.gbRemittance.Location = new System.Drawing.Point(320, 113);
            this.gbRemittance.Name = "gbRemittance";
            this.gbRemittance.Size = new System.Drawing.Size(369, 217);
            this.gbRemittance.TabIndex = 3;
            this.gbRemittance.Text = "Remittance Advice";
            // 
            // btnStoredCommentRemitReturnAddr
            // 
            this.btnStoredCommentRemitReturnAddr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredCommentRemitReturnAddr.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredCommentRemitReturnAddr.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredCommentRemitReturnAddr.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredCommentRemitReturnAddr.Image")));
            this.btnStoredCommentRemitReturnAddr.Location = new System.Drawing.Point(339, 133);
            this.btnStoredCommentRemitReturnAddr.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredCommentRemitReturnAddr.Name = "btnStoredCommentRemitReturnAddr";
            this.btnStoredCommentRemitReturnAddr.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredCommentRemitReturnAddr.Size = new System.Drawing.Size(22, 22);
            this.btnStoredCommentRemitReturnAddr.TabIndex = 2;
            this.btnStoredCommentRemitReturnAddr.Text = "loadStoredCommentButton4";
            this.btnStoredCommentRemitReturnAddr.ThemeName = "ControlDefault";
            this.btnStoredCommentRemitReturnAddr.ToolTipText = "";
            // 
            // btnStoredCommentRemitTag
            // 
            this.btnStoredCommentRemitTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredCommentRemitTag.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredCommentRemitTag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredCommentRemitTag.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredCommentRemitTag.Image")));
            this.btnStoredCommentRemitTag.Location = new System.Drawing.Point(339, 181);
            this.btnStoredCommentRemitTag.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredCommentRemitTag.Name = "btnStoredCommentRemitTag";
            this.btnStoredCommentRemitTag.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredCommentRemitTag.Size = new System.Drawing.Size(22, 22);
            this.btnStoredCommentRemitTag.TabIndex = 4;
            this.btnStoredCommentRemitTag.Text = "loadStoredCommentButton3";
            this.btnStoredCommentRemitTag.ThemeName = "ControlDefault";
            this.btnStoredCommentRemitTag.ToolTipText = "";
            // 
            // lblRemittanceHint
            // 
            this.lblRemittanceHint.AutoSize = false;
            this.lblRemittanceHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemittanceHint.ForeColor = System.Drawing.Color.Navy;
            this.lblRemittanceHint.Location = new System.Drawing.Point(18, 21);
            this.lblRemittanceHint.Name = "lblRemittanceHint";
            this.lblRemittanceHint.Size = new System.Drawing.Size(274, 18);
            this.lblRemittanceHint.TabIndex = 22;
            this.lblRemittanceHint.Text = "A removable payment slip to cut and mail.";
            this.lblRemittanceHint.ThemeName = "ControlDefault";
            this.lblRemittanceHint.ToolTipText = null;
            // 
            // lblShowRemittance
            // 
            this.lblShowRemittance.AutoSize = false;
            this.lblShowRemittance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowRemittance.Location = new System.Drawing.Point(21, 44);
            this.lblShowRemittance.Name = "lblShowRemittance";
            this.lblShowRemittance.Size = new System.Drawing.Size(46, 20);
            this.lblShowRemittance.TabIndex = 19;
            this.lblShowRemittance.Text = "Enable";
            this.lblShowRemittance.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowRemittance.ThemeName = "ControlDefault";
            this.lblShowRemittance.ToolTipText = null;
            // 
            // gbStatementText
            // 
            this.gbStatementText.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbStatementText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStatementText.Controls.Add(this.btnStoredCommentFreeformBottom);
            this.gbStatementText.Controls.Add(this.btnStoredCommentFreeformTop);
            this.gbStatementText.Controls.Add(this.lblStatementTextHint);
            this.gbStatementText.Controls.Add(this.tbFreeformTop);
            this.gbStatementText.Controls.Add(this.tbFreeformBottom);
            this.gbStatementText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbStatementText.HeaderText = "Statement Text";
            this.gbStatementText.Location = new System.Drawing.Point(3, 60);
            this.gbStatementText.Name = "gbStatementText";
            this.gbStatementText.Size = new System.Drawing.Size(300, 351);
            this.gbStatementText.TabIndex = 1;
            this.gbStatementText.Text = "Statement Text";
            // 
            // btnStoredCommentFreeformBottom
            // 
            this.btnStoredCommentFreeformBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredCommentFreeformBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredCommentFreeformBottom.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredCommentFreeformBottom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredCommentFreeformBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredCommentFreeformBottom.Image")));
            this.btnStoredCommentFreeformBottom.Location = new System.Drawing.Point(274, 319);
            this.btnStoredCommentFreeformBottom.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredCommentFreeformBottom.Name = "btnStoredCommentFreeformBottom";
            this.btnStoredCommentFreeformBottom.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredCommentFreeformBottom.Size = new System.Drawing.Size(22, 22);
            this.btnStoredCommentFreeformBottom.TabIndex = 3;
            this.btnStoredCommentFreeformBottom.Text = "loadStoredCommentButton2";
            this.btnStoredCommentFreeformBottom.ThemeName = "ControlDefault";
            this.btnStoredCommentFreeformBottom.ToolTipText = "";
            // 
            // btnStoredCommentFreeformTop
            // 
            this.btnStoredCommentFreeformTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredCommentFreeformTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredCommentFreeformTop.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredCommentFreeformTop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredCommentFreeformTop.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredCommentFreeformTop.Image")));
            this.btnStoredCommentFreeformTop.Location = new System.Drawing.Point(274, 155);
            this.btnStoredCommentFreeformTop.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredCommentFreeformTop.Name = "btnStoredCommentFreeformTop";
            this.btnStoredCommentFreeformTop.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredCommentFreeformTop.Size = new System.Drawing.Size(22, 22);
            this.btnStoredCommentFreeformTop.TabIndex = 1;
            this.btnStoredCommentFreeformTop.Text = "loadStoredCommentButton1";
            this.btnStoredCommentFreeformTop.ThemeName = "ControlDefault";
            this.btnStoredCommentFreeformTop.ToolTipText = "";
            // 
            // lblStatementTextHint
            // 
            this.lblStatementTextHint.AutoSize = false;
            this.lblStatementTextHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatementTextHint.ForeColor = System.Drawing.Color.Navy;
            this.lblStatementTextHint.Location = new System.Drawing.Point(14, 21);
            this.lblStatementTextHint.Name = "lblStatementTextHint";
            this.lblStatementTextHint.Size = new System.Drawing.Size(274, 18);
            this.lblStatementTextHint.TabIndex = 14;
            this.lblStatementTextHint.Text = "Free-form text to show on every statement.";
            this.lblStatementTextHint.ThemeName = "ControlDefault";
            this.lblStatementTextHint.ToolTipText = null;
            // 
            // gbMembers
            // 
            this.gbMembers.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMembers.Controls.Add(this.lblFriendFamilyHint);
            this.gbMembers.Controls.Add(this.lblShowMembers);
            this.gbMembers.Controls.Add(this.tgShowMembers);
            this.gbMembers.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbMembers.HeaderText = "Membership";
            this.gbMembers.Location = new System.Drawing.Point(320, 336);
            this.gbMembers.Name = "gbMembers";
            this.gbMembers.Size = new System.Drawing.Size(369, 75);
            this.gbMembers.TabIndex = 4;
            this.gbMembers.Text = "Membership";
            // 
            // lblFriendFamilyHint
            // 
            this.lblFriendFamilyHint.AutoSize = false;
            this.lblFriendFamilyHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFriendFamilyHint.ForeColor = System.Drawing.Color.Navy;
            this.lblFriendFamilyHint.Location = new System.Drawing.Point(18, 21);
            this.lblFriendFamilyHint.Name = "lblFriendFamilyHint";
            this.lblFriendFamilyHint.Size = new System.Drawing.Size(274, 18);
            this.lblFriendFamilyHint.TabIndex = 21;
            this.lblFriendFamilyHint.Text = "A list of all member names assigned to the group.";
            this.lblFriendFamilyHint.ThemeName = "ControlDefault";
            this.lblFriendFamilyHint.ToolTipText = null;
            // 
            // lblShowMembers
            // 
            this.lblShowMembers.AutoSize = false;
            this.lblShowMembers.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowMembers.Location = new System.Drawing.Point(21, 45);
            this.lblShowMembers.Name = "lblShowMembers";
            this.lblShowMembers.Size = new System.Drawing.Size(46, 20);
            this.lblShowMembers.TabIndex = 20;
            this.lblShowMembers.Text = "Enable";
            this.lblShowMembers.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowMembers.ThemeName = "ControlDefault";
            this.lblShowMembers.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // GroupAccountStatementUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbMembers);
            this.Controls.Add(this.gbStatementText);
            this.Controls.Add(this.gbRemittance);
            this.Controls.Add(this.gbBalanceForward);
            this.Name = "GroupAccountStatementUserControl";
            this.Size = new System.Drawing.Size(698, 422);
            ((System.ComponentModel.ISupportInitialize)(this.tbFreeformTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFreeformBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemitReturnAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowRemittance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemitTagLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgShowBalanceForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBalanceForwardDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBalanceForwardDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowBalanceForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBalanceForward)).EndInit();
            this.gbBalanceForward.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBalanceForwardHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRemittance)).EndInit();
            this.gbRemittance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentRemitReturnAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentRemitTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRemittanceHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowRemittance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatementText)).EndInit();
            this.gbStatementText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredCommentFreeformTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatementTextHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMembers)).EndInit();
            this.gbMembers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblFriendFamilyHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbFreeformTop;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFreeformBottom;
        private prironor.Shared.CustomControls.MtTextBoxControl tbRemitReturnAddress;
        private prironor.Shared.CustomControls.MtToggle tgShowRemittance;
        private prironor.Shared.CustomControls.MtToggle tgShowMembers;
        private prironor.Shared.CustomControls.MtTextBoxControl tbRemitTagLine;
        private prironor.Shared.CustomControls.MtToggle tgShowBalanceForward;
        private prironor.Shared.CustomControls.MtLabel lblBalanceForwardDate;
        private prironor.Shared.CustomControls.MtDateBox dtBalanceForwardDate;
        private prironor.Shared.CustomControls.MtLabel lblShowBalanceForward;
        private prironor.Shared.CustomControls.MtGroupBox gbBalanceForward;
        private prironor.Shared.CustomControls.MtGroupBox gbRemittance;
        private prironor.Shared.CustomControls.MtLabel lblShowRemittance;
        private prironor.Shared.CustomControls.MtGroupBox gbStatementText;
        private prironor.Shared.CustomControls.MtLabelTitle lblBalanceForwardHint;
        private prironor.Shared.CustomControls.MtLabelTitle lblRemittanceHint;
        private prironor.Shared.CustomControls.MtLabelTitle lblStatementTextHint;
        private prironor.Shared.CustomControls.MtGroupBox gbMembers;
        private prironor.Shared.CustomControls.MtLabelTitle lblFriendFamilyHint;
        private prironor.Shared.CustomControls.MtLabel lblShowMembers;
        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredCommentRemitReturnAddr;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredCommentRemitTag;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredCommentFreeformBottom;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredCommentFreeformTop;
    }
}
