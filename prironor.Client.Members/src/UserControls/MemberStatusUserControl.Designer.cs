namespace prironor.Client.Members.UserControls
{
    partial class MemberStatusUserControl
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
            this.tgHeadOfHousehold = new prironor.Shared.CustomControls.MtToggle();
            this.tgIncludeOnReports = new prironor.Shared.CustomControls.MtToggle();
            this.tgIncludeInMailings = new prironor.Shared.CustomControls.MtToggle();
            this.tbAnniversaryYears = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbAge = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.dtAnniversary = new prironor.Shared.CustomControls.MtDateBox();
            this.dtBirthdate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.ddSex = new prironor.Shared.CustomControls.MtComboBox();
            this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.tbTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgFlag = new prironor.Shared.CustomControls.MtToggle();
            this.lblFlag = new prironor.Shared.CustomControls.MtLabel();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.lblStartDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblEndDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblBirthdate = new prironor.Shared.CustomControls.MtLabel();
            this.lblAnniversary = new prironor.Shared.CustomControls.MtLabel();
            this.lblSex = new prironor.Shared.CustomControls.MtLabel();
            this.lblReference = new prironor.Shared.CustomControls.MtLabel();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabel();
            this.lblOccupation = new prironor.Shared.CustomControls.MtLabel();
            this.lblIncludeInMailings = new prironor.Shared.CustomControls.MtLabel();
            this.lblHeadOfHousehold = new prironor.Shared.CustomControls.MtLabel();
            this.lblIncludeOnReports = new prironor.Shared.CustomControls.MtLabel();
            this.lblPhoto = new prironor.Shared.CustomControls.MtLabel();
            this.lblAge = new prironor.Shared.CustomControls.MtLabel();
            this.lblYears = new prironor.Shared.CustomControls.MtLabel();
            this.photoUserControl1 = new prironor.Client.Common.UserControls.Photo.PhotoUserControl();
            this.ddReference = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.ddOccupation = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.btnStatusHistory = new prironor.Shared.CustomControls.MtImageButtonField();
            this.lblPhotoControlPosition = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tgHeadOfHousehold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeOnReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeInMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnniversaryYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAnniversary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnniversary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeInMailings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeadOfHousehold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeOnReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhotoControlPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // tgHeadOfHousehold
            // 
            this.tgHeadOfHousehold.AllowAnimation = false;
            this.tgHeadOfHousehold.Disabled = false;
            this.tgHeadOfHousehold.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgHeadOfHousehold.Location = new System.Drawing.Point(117, 295);
            this.tgHeadOfHousehold.Name = "tgHeadOfHousehold";
            this.tgHeadOfHousehold.OffText = "NO";
            this.tgHeadOfHousehold.OnText = "YES";
            this.tgHeadOfHousehold.Size = new System.Drawing.Size(50, 20);
            this.tgHeadOfHousehold.SwitchElasticity = 0.2D;
            this.tgHeadOfHousehold.TabIndex = 14;
            this.tgHeadOfHousehold.ThemeName = "ControlDefault";
            this.tgHeadOfHousehold.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgHeadOfHousehold.ToolTipText = null;
            // 
            // tgIncludeOnReports
            // 
            this.tgIncludeOnReports.AllowAnimation = false;
            this.tgIncludeOnReports.Disabled = false;
            this.tgIncludeOnReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIncludeOnReports.Location = new System.Drawing.Point(225, 269);
            this.tgIncludeOnReports.Name = "tgIncludeOnReports";
            this.tgIncludeOnReports.OffText = "NO";
            this.tgIncludeOnReports.OnText = "YES";
            this.tgIncludeOnReports.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeOnReports.SwitchElasticity = 0.2D;
            this.tgIncludeOnReports.TabIndex = 13;
            this.tgIncludeOnReports.ThemeName = "ControlDefault";
            this.tgIncludeOnReports.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeOnReports.ToolTipText = null;
            // 
            // tgIncludeInMailings
            // 
            this.tgIncludeInMailings.AllowAnimation = false;
            this.tgIncludeInMailings.Disabled = false;
            this.tgIncludeInMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIncludeInMailings.Location = new System.Drawing.Point(117, 269);
            this.tgIncludeInMailings.Name = "tgIncludeInMailings";
            this.tgIncludeInMailings.OffText = "NO";
            this.tgIncludeInMailings.OnText = "YES";
            this.tgIncludeInMailings.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeInMailings.SwitchElasticity = 0.2D;
            this.tgIncludeInMailings.TabIndex = 12;
            this.tgIncludeInMailings.ThemeName = "ControlDefault";
            this.tgIncludeInMailings.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeInMailings.ToolTipText = null;
            // 
            // tbAnniversaryYears
            // 
            this.tbAnniversaryYears.BackColor = System.Drawing.SystemColors.Info;
            this.tbAnniversaryYears.Disabled = false;
            this.tbAnniversaryYears.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAnniversaryYears.IsReadOnlyMt = false;
            this.tbAnniversaryYears.Location = new System.Drawing.Point(252, 138);
            this.tbAnniversaryYears.MaxLength = 100;
            this.tbAnniversaryYears.Name = "tbAnniversaryYears";
            this.tbAnniversaryYears.ShowNullText = true;
            this.tbAnniversaryYears.Size = new System.Drawing.Size(37, 20);
            this.tbAnniversaryYears.TabIndex = 7;
            this.tbAnniversaryYears.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAnniversaryYears.ThemeName = "ControlDefault";
            this.tbAnniversaryYears.ToolTipText = null;
            // 
            // tbAge
            // 
            this.tbAge.BackColor = System.Drawing.SystemColors.Info;
            this.tbAge.Disabled = false;
            this.tbAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAge.IsReadOnlyMt = false;
            this.tbAge.Location = new System.Drawing.Point(252, 110);
            this.tbAge.MaxLength = 100;
            this.tbAge.Name = "tbAge";
            this.tbAge.ShowNullText = true;
            this.tbAge.Size = new System.Drawing.Size(37, 20);
            this.tbAge.TabIndex = 5;
            this.tbAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAge.ThemeName = "ControlDefault";
            this.tbAge.ToolTipText = null;
            // 
            // dtAnniversary
            // 
            this.dtAnniversary.AutoSize = false;
            this.dtAnniversary.Disabled = false;
            this.dtAnniversary.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtAnniversary.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtAnniversary.Location = new System.Drawing.Point(117, 137);
            this.dtAnniversary.Name = "dtAnniversary";
            this.dtAnniversary.Size = new System.Drawing.Size(94, 22);
            this.dtAnniversary.TabIndex = 6;
            this.dtAnniversary.TabStop = false;
            this.dtAnniversary.ThemeName = "ControlDefault";
            this.dtAnniversary.ToolTipText = null;
            this.dtAnniversary.Value = new System.DateTime(((long)(0)));
            // 
            // dtBirthdate
            // 
            this.dtBirthdate.AutoSize = false;
            this.dtBirthdate.Disabled = false;
            this.dtBirthdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBirthdate.Location = new System.Drawing.Point(117, 109);
            this.dtBirthdate.Name = "dtBirthdate";
            this.dtBirthdate.Size = new System.Drawing.Size(94, 22);
            this.dtBirthdate.TabIndex = 4;
            this.dtBirthdate.TabStop = false;
            this.dtBirthdate.ThemeName = "ControlDefault";
            this.dtBirthdate.ToolTipText = null;
            this.dtBirthdate.Value = new System.DateTime(((long)(0)));
            // 
            // dtEndDate
            // 
            this.dtEndDate.AutoSize = false;
            this.dtEndDate.Disabled = false;
            this.dtEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(117, 81);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(94, 22);
            this.dtEndDate.TabIndex = 3;
            this.dtEndDate.TabStop = false;
            this.dtEndDate.ThemeName = "ControlDefault";
            this.dtEndDate.ToolTipText = null;
            this.dtEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // ddSex
            // 
            this.ddSex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddSex.AutoSelectDefaultWhenCleared = true;
            this.ddSex.AutoSize = false;
            this.ddSex.DefaultItemsCountInDropDown = 20;
            this.ddSex.Disabled = false;
            this.ddSex.DropDownAnimationEnabled = true;
            this.ddSex.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddSex.Location = new System.Drawing.Point(117, 165);
            this.ddSex.MaxDropDownItems = 20;
            this.ddSex.Name = "ddSex";
            this.ddSex.Size = new System.Drawing.Size(94, 20);
            this.ddSex.TabIndex = 8;
            this.ddSex.ThemeName = "ControlDefault";
            this.ddSex.ToolTipText = null;
            // 
            // dtStartDate
            // 
            this.dtStartDate.AllowShowFocusCues = true;
            this.dtStartDate.AutoSize = false;
            this.dtStartDate.Disabled = false;
            this.dtStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(117, 55);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(94, 22);
            this.dtStartDate.TabIndex = 2;
            this.dtStartDate.TabStop = false;
            this.dtStartDate.ThemeName = "ControlDefault";
            this.dtStartDate.ToolTipText = null;
            this.dtStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // tbTitle
            // 
            this.tbTitle.Disabled = false;
            this.tbTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbTitle.IsReadOnlyMt = false;
            this.tbTitle.Location = new System.Drawing.Point(117, 217);
            this.tbTitle.MaxLength = 100;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ShowNullText = true;
            this.tbTitle.Size = new System.Drawing.Size(171, 20);
            this.tbTitle.TabIndex = 10;
            this.tbTitle.ThemeName = "ControlDefault";
            this.tbTitle.ToolTipText = null;
            // 
            // tgFlag
            // 
            this.tgFlag.AllowAnimation = false;
            this.tgFlag.Disabled = false;
            this.tgFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgFlag.Location = new System.Drawing.Point(117, 3);
            this.tgFlag.Name = "tgFlag";
            this.tgFlag.OffText = "NO";
            this.tgFlag.OnText = "YES";
            this.tgFlag.Size = new System.Drawing.Size(50, 20);
            this.tgFlag.SwitchElasticity = 0.2D;
            this.tgFlag.TabIndex = 0;
            this.tgFlag.ThemeName = "ControlDefault";
            this.tgFlag.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgFlag.ToolTipText = null;
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = false;
            this.lblFlag.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFlag.ForeColor = System.Drawing.Color.Black;
            this.lblFlag.Location = new System.Drawing.Point(32, 4);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(77, 20);
            this.lblFlag.TabIndex = 167;
            this.lblFlag.Text = "Flag Record";
            this.lblFlag.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFlag.ThemeName = "ControlDefault";
            this.lblFlag.ToolTipText = null;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(32, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(77, 20);
            this.lblStatus.TabIndex = 168;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = false;
            this.lblStartDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStartDate.ForeColor = System.Drawing.Color.Black;
            this.lblStartDate.Location = new System.Drawing.Point(35, 56);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(77, 20);
            this.lblStartDate.TabIndex = 169;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStartDate.ThemeName = "ControlDefault";
            this.lblStartDate.ToolTipText = null;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = false;
            this.lblEndDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEndDate.ForeColor = System.Drawing.Color.Black;
            this.lblEndDate.Location = new System.Drawing.Point(34, 85);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(77, 20);
            this.lblEndDate.TabIndex = 170;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndDate.ThemeName = "ControlDefault";
            this.lblEndDate.ToolTipText = null;
            // 
            // lblBirthdate
            // 
            this.lblBirthdate.AutoSize = false;
            this.lblBirthdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBirthdate.ForeColor = System.Drawing.Color.Black;
            this.lblBirthdate.Location = new System.Drawing.Point(34, 112);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.Size = new System.Drawing.Size(77, 20);
            this.lblBirthdate.TabIndex = 171;
            this.lblBirthdate.Text = "Birthdate";
            this.lblBirthdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBirthdate.ThemeName = "ControlDefault";
            this.lblBirthdate.ToolTipText = null;
            // 
            // lblAnniversary
            // 
            this.lblAnniversary.AutoSize = false;
            this.lblAnniversary.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAnniversary.ForeColor = System.Drawing.Color.Black;
            this.lblAnniversary.Location = new System.Drawing.Point(33, 140);
            this.lblAnniversary.Name = "lblAnniversary";
            this.lblAnniversary.Size = new System.Drawing.Size(77, 20);
            this.lblAnniversary.TabIndex = 172;
            this.lblAnniversary.Text = "Anniversary";
            this.lblAnniversary.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAnniversary.ThemeName = "ControlDefault";
            this.lblAnniversary.ToolTipText = null;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = false;
            this.lblSex.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSex.ForeColor = System.Drawing.Color.Black;
            this.lblSex.Location = new System.Drawing.Point(35, 164);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(77, 20);
            this.lblSex.TabIndex = 173;
            this.lblSex.Text = "Gender";
            this.lblSex.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSex.ThemeName = "ControlDefault";
            this.lblSex.ToolTipText = null;
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = false;
            this.lblReference.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReference.ForeColor = System.Drawing.Color.Black;
            this.lblReference.Location = new System.Drawing.Point(35, 191);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(77, 20);
            this.lblReference.TabIndex = 174;
            this.lblReference.Text = "Reference";
            this.lblReference.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReference.ThemeName = "ControlDefault";
            this.lblReference.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(35, 217);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(77, 20);
            this.lblTitle.TabIndex = 175;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = false;
            this.lblOccupation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOccupation.ForeColor = System.Drawing.Color.Black;
            this.lblOccupation.Location = new System.Drawing.Point(34, 243);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(77, 20);
            this.lblOccupation.TabIndex = 176;
            this.lblOccupation.Text = "Occupation";
            this.lblOccupation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOccupation.ThemeName = "ControlDefault";
            this.lblOccupation.ToolTipText = null;
            // 
            // lblIncludeInMailings
            // 
            this.lblIncludeInMailings.AutoSize = false;
            this.lblIncludeInMailings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIncludeInMailings.ForeColor = System.Drawing.Color.Black;
            this.lblIncludeInMailings.Location = new System.Drawing.Point(3, 269);
            this.lblIncludeInMailings.Name = "lblIncludeInMailings";
            this.lblIncludeInMailings.Size = new System.Drawing.Size(108, 20);
            this.lblIncludeInMailings.TabIndex = 177;
            this.lblIncludeInMailings.Text = "Include: Mailings";
            this.lblIncludeInMailings.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeInMailings.ThemeName = "ControlDefault";
            this.lblIncludeInMailings.ToolTipText = null;
            // 
            // lblHeadOfHousehold
            // 
            this.lblHeadOfHousehold.AutoSize = false;
            this.lblHeadOfHousehold.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHeadOfHousehold.ForeColor = System.Drawing.Color.Black;
            this.lblHeadOfHousehold.Location = new System.Drawing.Point(3, 295);
            this.lblHeadOfHousehold.Name = "lblHeadOfHousehold";
            this.lblHeadOfHousehold.Size = new System.Drawing.Size(108, 20);
            this.lblHeadOfHousehold.TabIndex = 178;
            this.lblHeadOfHousehold.Text = "Head of Household";
            this.lblHeadOfHousehold.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeadOfHousehold.ThemeName = "ControlDefault";
            this.lblHeadOfHousehold.ToolTipText = null;
            // 
            // lblIncludeOnReports
            // 
            this.lblIncludeOnReports.AutoSize = false;
            this.lblIncludeOnReports.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIncludeOnReports.ForeColor = System.Drawing.Color.Black;
            this.lblIncludeOnReports.Location = new System.Drawing.Point(173, 269);
            this.lblIncludeOnReports.Name = "lblIncludeOnReports";
            this.lblIncludeOnReports.Size = new System.Drawing.Size(46, 20);
            this.lblIncludeOnReports.TabIndex = 179;
            this.lblIncludeOnReports.Text = "Reports";
            this.lblIncludeOnReports.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeOnReports.ThemeName = "ControlDefault";
            this.lblIncludeOnReports.ToolTipText = null;
            // 
            // lblPhoto
            // 
            this.lblPhoto.AutoSize = false;
            this.lblPhoto.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPhoto.ForeColor = System.Drawing.Color.Black;
            this.lblPhoto.Location = new System.Drawing.Point(1, 321);
            this.lblPhoto.Name = "lblPhoto";
            this.lblPhoto.Size = new System.Drawing.Size(108, 20);
            this.lblPhoto.TabIndex = 180;
            this.lblPhoto.Text = "Member Photo";
            this.lblPhoto.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhoto.ThemeName = "ControlDefault";
            this.lblPhoto.ToolTipText = null;
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = false;
            this.lblAge.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAge.ForeColor = System.Drawing.Color.Black;
            this.lblAge.Location = new System.Drawing.Point(218, 110);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(28, 20);
            this.lblAge.TabIndex = 181;
            this.lblAge.Text = "Age";
            this.lblAge.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAge.ThemeName = "ControlDefault";
            this.lblAge.ToolTipText = null;
            // 
            // lblYears
            // 
            this.lblYears.AutoSize = false;
            this.lblYears.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblYears.ForeColor = System.Drawing.Color.Black;
            this.lblYears.Location = new System.Drawing.Point(218, 138);
            this.lblYears.Name = "lblYears";
            this.lblYears.Size = new System.Drawing.Size(28, 20);
            this.lblYears.TabIndex = 182;
            this.lblYears.Text = "Yrs";
            this.lblYears.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYears.ThemeName = "ControlDefault";
            this.lblYears.ToolTipText = null;
            // 
            // photoUserControl1
            // 
            this.photoUserControl1.Location = new System.Drawing.Point(0, 0);
            this.photoUserControl1.Name = "photoUserControl1";
            this.photoUserControl1.Size = new System.Drawing.Size(133, 188);
            this.photoUserControl1.TabIndex = 0;
            // 
            // ddReference
            // 
            this.ddReference.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddReference.AutoSelectDefaultWhenCleared = true;
            this.ddReference.AutoSize = false;
            this.ddReference.DefaultItemsCountInDropDown = 20;
            this.ddReference.Disabled = false;
            this.ddReference.DropDownAnimationEnabled = true;
            this.ddReference.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddReference.Location = new System.Drawing.Point(117, 191);
            this.ddReference.MaxDropDownItems = 20;
            this.ddReference.Name = "ddReference";
            this.ddReference.Size = new System.Drawing.Size(171, 20);
            this.ddReference.TabIndex = 9;
            this.ddReference.ThemeName = "ControlDefault";
            this.ddReference.ToolTipText = null;
            // 
            // ddOccupation
            // 
            this.ddOccupation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOccupation.AutoSelectDefaultWhenCleared = true;
            this.ddOccupation.AutoSize = false;
            this.ddOccupation.DefaultItemsCountInDropDown = 20;
            this.ddOccupation.Disabled = false;
            this.ddOccupation.DropDownAnimationEnabled = true;
            this.ddOccupation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOccupation.Location = new System.Drawing.Point(117, 243);
            this.ddOccupation.MaxDropDownItems = 20;
            this.ddOccupation.Name = "ddOccupation";
            this.ddOccupation.Size = new System.Drawing.Size(171, 20);
            this.ddOccupation.TabIndex = 11;
            this.ddOccupation.ThemeName = "ControlDefault";
            this.ddOccupation.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSelectDefaultWhenCleared = true;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddStatus.Location = new System.Drawing.Point(117, 29);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(158, 20);
            this.ddStatus.TabIndex = 1;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // btnStatusHistory
            // 
            this.btnStatusHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStatusHistory.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStatusHistory.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStatusHistory.Location = new System.Drawing.Point(278, 28);
            this.btnStatusHistory.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStatusHistory.Name = "btnStatusHistory";
            this.btnStatusHistory.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStatusHistory.Size = new System.Drawing.Size(22, 22);
            this.btnStatusHistory.TabIndex = 183;
            this.btnStatusHistory.Text = "mtImageButtonField1";
            this.btnStatusHistory.ThemeName = "ControlDefault";
            this.btnStatusHistory.ToolTipText = "";
            // 
            // lblPhotoControlPosition
            // 
            this.lblPhotoControlPosition.AutoSize = false;
            this.lblPhotoControlPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblPhotoControlPosition.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPhotoControlPosition.Location = new System.Drawing.Point(117, 321);
            this.lblPhotoControlPosition.Name = "lblPhotoControlPosition";
            this.lblPhotoControlPosition.Size = new System.Drawing.Size(14, 20);
            this.lblPhotoControlPosition.TabIndex = 15;
            this.lblPhotoControlPosition.Text = "X";
            this.lblPhotoControlPosition.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhotoControlPosition.ThemeName = "ControlDefault";
            this.lblPhotoControlPosition.ToolTipText = null;
            this.lblPhotoControlPosition.Visible = false;
            // 
            // MemberStatusUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.lblPhotoControlPosition);
            this.Controls.Add(this.btnStatusHistory);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.ddOccupation);
            this.Controls.Add(this.ddReference);
            this.Controls.Add(this.lblYears);
            this.Controls.Add(this.lblAge);
            this.Controls.Add(this.lblPhoto);
            this.Controls.Add(this.lblIncludeOnReports);
            this.Controls.Add(this.lblHeadOfHousehold);
            this.Controls.Add(this.lblIncludeInMailings);
            this.Controls.Add(this.lblOccupation);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblAnniversary);
            this.Controls.Add(this.lblBirthdate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.tgHeadOfHousehold);
            this.Controls.Add(this.tgFlag);
            this.Controls.Add(this.tgIncludeOnReports);
            this.Controls.Add(this.tgIncludeInMailings);
            this.Controls.Add(this.tbAnniversaryYears);
            this.Controls.Add(this.tbAge);
            this.Controls.Add(this.dtAnniversary);
            this.Controls.Add(this.dtBirthdate);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.ddSex);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.tbTitle);
            this.Name = "MemberStatusUserControl";
            this.Size = new System.Drawing.Size(307, 441);
            ((System.ComponentModel.ISupportInitialize)(this.tgHeadOfHousehold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeOnReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeInMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnniversaryYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAnniversary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnniversary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeInMailings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeadOfHousehold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeOnReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhotoControlPosition)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtToggle tgHeadOfHousehold;
        private prironor.Shared.CustomControls.MtToggle tgIncludeOnReports;
        private prironor.Shared.CustomControls.MtToggle tgIncludeInMailings;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAnniversaryYears;
        private prironor.Shared.CustomControls.MtTextBoxControl tbAge;
        private prironor.Shared.CustomControls.MtDateBox dtAnniversary;
        private prironor.Shared.CustomControls.MtDateBox dtBirthdate;
        private prironor.Shared.CustomControls.MtDateBox dtEndDate;
        private prironor.Shared.CustomControls.MtComboBox ddSex;
        private prironor.Shared.CustomControls.MtDateBox dtStartDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbTitle;
        private prironor.Shared.CustomControls.MtToggle tgFlag;
        private prironor.Shared.CustomControls.MtLabel lblFlag;
        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtLabel lblStartDate;
        private prironor.Shared.CustomControls.MtLabel lblEndDate;
        private prironor.Shared.CustomControls.MtLabel lblBirthdate;
        private prironor.Shared.CustomControls.MtLabel lblAnniversary;
        private prironor.Shared.CustomControls.MtLabel lblSex;
        private prironor.Shared.CustomControls.MtLabel lblReference;
        private prironor.Shared.CustomControls.MtLabel lblTitle;
        private prironor.Shared.CustomControls.MtLabel lblOccupation;
        private prironor.Shared.CustomControls.MtLabel lblIncludeInMailings;
        private prironor.Shared.CustomControls.MtLabel lblHeadOfHousehold;
        private prironor.Shared.CustomControls.MtLabel lblIncludeOnReports;
        private prironor.Shared.CustomControls.MtLabel lblPhoto;
        private prironor.Shared.CustomControls.MtLabel lblAge;
        private prironor.Shared.CustomControls.MtLabel lblYears;
        private prironor.Client.Common.UserControls.Photo.PhotoUserControl photoUserControl1;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddReference;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddOccupation;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddStatus;
        private prironor.Shared.CustomControls.MtImageButtonField btnStatusHistory;
        private prironor.Shared.CustomControls.MtLabel lblPhotoControlPosition;
    }
}
