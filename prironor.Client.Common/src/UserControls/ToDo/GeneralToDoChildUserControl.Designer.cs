namespace prironor.Client.Common.UserControls.ToDo
{
    partial class GeneralToDoChildUserControl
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
            this.tbDescription = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblDescription = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ddToDoType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblToDoType = new prironor.Shared.CustomControls.MtLabel();
            this.lblAssignedTo = new prironor.Shared.CustomControls.MtLabel();
            this.ddMemberNameList = new prironor.Shared.CustomControls.MtComboBox();
            this.ddGroupNameList = new prironor.Shared.CustomControls.MtComboBox();
            this.tbAssignedToDisplay = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDone = new prironor.Shared.CustomControls.MtLabel();
            this.tgCompleted = new prironor.Shared.CustomControls.MtToggle();
            this.lblDueDate = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.dtDueDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtCompletedDate = new prironor.Shared.CustomControls.MtDateBox();
            this.tbCompletedBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblPrompt = new prironor.Shared.CustomControls.MtLabel();
            this.tbCreatedBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.sAdvanceDays = new prironor.Shared.CustomControls.MtSpinControl();
            this.emCreatedDate = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblCreated = new prironor.Shared.CustomControls.MtLabel();
            this.lblCompleted = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddToDoType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDoType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssignedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMemberNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGroupNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssignedToDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompletedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompletedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAdvanceDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCreatedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDescription
            // 
            this.tbDescription.AcceptsReturn = true;
            this.tbDescription.AutoScroll = true;
            this.tbDescription.Disabled = false;
            this.tbDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDescription.IsReadOnlyMt = false;
            this.tbDescription.Location = new System.Drawing.Point(3, 30);
            this.tbDescription.MaxLength = 250;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(332, 79);
            this.tbDescription.TabIndex = 0;
            this.tbDescription.ThemeName = "ControlDefault";
            this.tbDescription.ToolTipText = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(3, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(170, 18);
            this.lblDescription.TabIndex = 48;
            this.lblDescription.Text = "Description";
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // ddToDoType
            // 
            this.ddToDoType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddToDoType.AutoSelectDefaultWhenCleared = true;
            this.ddToDoType.AutoSize = false;
            this.ddToDoType.DefaultItemsCountInDropDown = 20;
            this.ddToDoType.Disabled = false;
            this.ddToDoType.DropDownAnimationEnabled = true;
            this.ddToDoType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddToDoType.Location = new System.Drawing.Point(85, 115);
            this.ddToDoType.MaxDropDownItems = 20;
            this.ddToDoType.Name = "ddToDoType";
            this.ddToDoType.Size = new System.Drawing.Size(123, 20);
            this.ddToDoType.TabIndex = 1;
            this.ddToDoType.ThemeName = "ControlDefault";
            this.ddToDoType.ToolTipText = null;
            // 
            // lblToDoType
            // 
            this.lblToDoType.AutoSize = false;
            this.lblToDoType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblToDoType.Location = new System.Drawing.Point(3, 115);
            this.lblToDoType.Name = "lblToDoType";
            this.lblToDoType.Size = new System.Drawing.Size(76, 20);
            this.lblToDoType.TabIndex = 62;
            this.lblToDoType.Text = "Type";
            this.lblToDoType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblToDoType.ThemeName = "ControlDefault";
            this.lblToDoType.ToolTipText = null;
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.AutoSize = false;
            this.lblAssignedTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAssignedTo.Location = new System.Drawing.Point(3, 141);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(76, 20);
            this.lblAssignedTo.TabIndex = 63;
            this.lblAssignedTo.Text = "Assigned To";
            this.lblAssignedTo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAssignedTo.ThemeName = "ControlDefault";
            this.lblAssignedTo.ToolTipText = null;
            // 
            // ddMemberNameList
            // 
            this.ddMemberNameList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddMemberNameList.AutoSelectDefaultWhenCleared = true;
            this.ddMemberNameList.AutoSize = false;
            this.ddMemberNameList.DefaultItemsCountInDropDown = 20;
            this.ddMemberNameList.Disabled = false;
            this.ddMemberNameList.DropDownAnimationEnabled = true;
            this.ddMemberNameList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddMemberNameList.Location = new System.Drawing.Point(85, 141);
            this.ddMemberNameList.MaxDropDownItems = 20;
            this.ddMemberNameList.Name = "ddMemberNameList";
            this.ddMemberNameList.Size = new System.Drawing.Size(254, 20);
            this.ddMemberNameList.TabIndex = 3;
            this.ddMemberNameList.ThemeName = "ControlDefault";
            this.ddMemberNameList.ToolTipText = null;
            // 
            // ddGroupNameList
            // 
            this.ddGroupNameList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddGroupNameList.AutoSelectDefaultWhenCleared = true;
            this.ddGroupNameList.AutoSize = false;
            this.ddGroupNameList.DefaultItemsCountInDropDown = 20;
            this.ddGroupNameList.Disabled = false;
            this.ddGroupNameList.DropDownAnimationEnabled = true;
            this.ddGroupNameList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddGroupNameList.Location = new System.Drawing.Point(85, 141);
            this.ddGroupNameList.MaxDropDownItems = 20;
            this.ddGroupNameList.Name = "ddGroupNameList";
            this.ddGroupNameList.Size = new System.Drawing.Size(254, 20);
            this.ddGroupNameList.TabIndex = 4;
            this.ddGroupNameList.ThemeName = "ControlDefault";
            this.ddGroupNameList.ToolTipText = null;
            // 
            // tbAssignedToDisplay
            // 
            this.tbAssignedToDisplay.Disabled = false;
            this.tbAssignedToDisplay.Enabled = false;
            this.tbAssignedToDisplay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbAssignedToDisplay.IsReadOnlyMt = false;
            this.tbAssignedToDisplay.Location = new System.Drawing.Point(85, 141);
            this.tbAssignedToDisplay.MaxLength = 100;
            this.tbAssignedToDisplay.Name = "tbAssignedToDisplay";
            this.tbAssignedToDisplay.ShowNullText = true;
            this.tbAssignedToDisplay.Size = new System.Drawing.Size(253, 22);
            this.tbAssignedToDisplay.TabIndex = 2;
            this.tbAssignedToDisplay.ToolTipText = null;
            // 
            // lblDone
            // 
            this.lblDone.AutoSize = false;
            this.lblDone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDone.ForeColor = System.Drawing.Color.Black;
            this.lblDone.Location = new System.Drawing.Point(471, 8);
            this.lblDone.Name = "lblDone";
            this.lblDone.Size = new System.Drawing.Size(148, 16);
            this.lblDone.TabIndex = 44;
            this.lblDone.Text = "Complete";
            this.lblDone.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDone.ThemeName = "ControlDefault";
            this.lblDone.ToolTipText = null;
            // 
            // tgCompleted
            // 
            this.tgCompleted.AllowAnimation = false;
            this.tgCompleted.Disabled = false;
            this.tgCompleted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgCompleted.Location = new System.Drawing.Point(625, 6);
            this.tgCompleted.Name = "tgCompleted";
            this.tgCompleted.OffText = "NO";
            this.tgCompleted.OnText = "YES";
            this.tgCompleted.Size = new System.Drawing.Size(50, 20);
            this.tgCompleted.SwitchElasticity = 0.2D;
            this.tgCompleted.TabIndex = 0;
            this.tgCompleted.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgCompleted.ToolTipText = null;
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = false;
            this.lblDueDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDueDate.ForeColor = System.Drawing.Color.Black;
            this.lblDueDate.Location = new System.Drawing.Point(366, 33);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(81, 16);
            this.lblDueDate.TabIndex = 43;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDueDate.ThemeName = "ControlDefault";
            this.lblDueDate.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(502, 56);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(173, 18);
            this.mtLabelTitle1.TabIndex = 54;
            this.mtLabelTitle1.Text = "days before the Due Date";
            this.mtLabelTitle1.ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // dtDueDate
            // 
            this.dtDueDate.AutoSize = false;
            this.dtDueDate.CausesValidation = false;
            this.dtDueDate.Disabled = false;
            this.dtDueDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDueDate.Location = new System.Drawing.Point(453, 30);
            this.dtDueDate.Name = "dtDueDate";
            this.dtDueDate.Size = new System.Drawing.Size(88, 20);
            this.dtDueDate.TabIndex = 1;
            this.dtDueDate.TabStop = false;
            this.dtDueDate.Text = "03/01/2020";
            this.dtDueDate.ThemeName = "ControlDefault";
            this.dtDueDate.ToolTipText = null;
            this.dtDueDate.Value = new System.DateTime(2020, 3, 1, 0, 0, 0, 0);
            // 
            // dtCompletedDate
            // 
            this.dtCompletedDate.AutoSize = false;
            this.dtCompletedDate.BackColor = System.Drawing.SystemColors.Info;
            this.dtCompletedDate.CausesValidation = false;
            this.dtCompletedDate.Disabled = false;
            this.dtCompletedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtCompletedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCompletedDate.Location = new System.Drawing.Point(453, 108);
            this.dtCompletedDate.Name = "dtCompletedDate";
            this.dtCompletedDate.Size = new System.Drawing.Size(88, 20);
            this.dtCompletedDate.TabIndex = 5;
            this.dtCompletedDate.TabStop = false;
            this.dtCompletedDate.ThemeName = "ControlDefault";
            this.dtCompletedDate.ToolTipText = null;
            this.dtCompletedDate.Value = new System.DateTime(0L);
            // 
            // tbCompletedBy
            // 
            this.tbCompletedBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbCompletedBy.Disabled = false;
            this.tbCompletedBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbCompletedBy.IsReadOnly = true;
            this.tbCompletedBy.IsReadOnlyMt = true;
            this.tbCompletedBy.Location = new System.Drawing.Point(547, 108);
            this.tbCompletedBy.MaxLength = 100;
            this.tbCompletedBy.Name = "tbCompletedBy";
            this.tbCompletedBy.ShowNullText = true;
            this.tbCompletedBy.Size = new System.Drawing.Size(128, 20);
            this.tbCompletedBy.TabIndex = 6;
            this.tbCompletedBy.TabStop = false;
            this.tbCompletedBy.ToolTipText = null;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = false;
            this.lblPrompt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrompt.ForeColor = System.Drawing.Color.Black;
            this.lblPrompt.Location = new System.Drawing.Point(366, 56);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(81, 20);
            this.lblPrompt.TabIndex = 52;
            this.lblPrompt.Text = "Prompt";
            this.lblPrompt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrompt.ThemeName = "ControlDefault";
            this.lblPrompt.ToolTipText = null;
            // 
            // tbCreatedBy
            // 
            this.tbCreatedBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbCreatedBy.Disabled = false;
            this.tbCreatedBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbCreatedBy.IsReadOnly = true;
            this.tbCreatedBy.IsReadOnlyMt = true;
            this.tbCreatedBy.Location = new System.Drawing.Point(547, 82);
            this.tbCreatedBy.MaxLength = 100;
            this.tbCreatedBy.Name = "tbCreatedBy";
            this.tbCreatedBy.ShowNullText = true;
            this.tbCreatedBy.Size = new System.Drawing.Size(128, 20);
            this.tbCreatedBy.TabIndex = 4;
            this.tbCreatedBy.TabStop = false;
            this.tbCreatedBy.ToolTipText = null;
            // 
            // sAdvanceDays
            // 
            this.sAdvanceDays.AutoSize = false;
            this.sAdvanceDays.CausesValidation = false;
            this.sAdvanceDays.Disabled = false;
            this.sAdvanceDays.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.sAdvanceDays.Location = new System.Drawing.Point(453, 56);
            this.sAdvanceDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.sAdvanceDays.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.sAdvanceDays.Name = "sAdvanceDays";
            this.sAdvanceDays.ShowUpDownButtons = false;
            this.sAdvanceDays.Size = new System.Drawing.Size(43, 20);
            this.sAdvanceDays.TabIndex = 2;
            this.sAdvanceDays.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sAdvanceDays.ToolTipText = null;
            // 
            // emCreatedDate
            // 
            this.emCreatedDate.AutoSize = false;
            this.emCreatedDate.BackColor = System.Drawing.SystemColors.Info;
            this.emCreatedDate.Disabled = false;
            this.emCreatedDate.EnableNullValueInput = true;
            this.emCreatedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emCreatedDate.Location = new System.Drawing.Point(453, 82);
            this.emCreatedDate.Mask = "d";
            this.emCreatedDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emCreatedDate.Name = "emCreatedDate";
            this.emCreatedDate.ReadOnly = true;
            this.emCreatedDate.Size = new System.Drawing.Size(88, 20);
            this.emCreatedDate.TabIndex = 3;
            this.emCreatedDate.TabStop = false;
            this.emCreatedDate.Text = "07/14/2021";
            this.emCreatedDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emCreatedDate.ToolTipText = null;
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = false;
            this.lblCreated.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCreated.ForeColor = System.Drawing.Color.Black;
            this.lblCreated.Location = new System.Drawing.Point(366, 82);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(81, 18);
            this.lblCreated.TabIndex = 55;
            this.lblCreated.Text = "Created";
            this.lblCreated.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreated.ThemeName = "ControlDefault";
            this.lblCreated.ToolTipText = null;
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = false;
            this.lblCompleted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompleted.ForeColor = System.Drawing.Color.Black;
            this.lblCompleted.Location = new System.Drawing.Point(366, 108);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(81, 16);
            this.lblCompleted.TabIndex = 56;
            this.lblCompleted.Text = "Completed";
            this.lblCompleted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompleted.ThemeName = "ControlDefault";
            this.lblCompleted.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.BackColor = System.Drawing.Color.Yellow;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(259, 115);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(76, 20);
            this.mtLabel1.TabIndex = 64;
            this.mtLabel1.Text = "3 Here";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            this.mtLabel1.Visible = false;
            // 
            // GeneralToDoChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDone);
            this.Controls.Add(this.mtLabel1);
            this.Controls.Add(this.tgCompleted);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.dtDueDate);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.dtCompletedDate);
            this.Controls.Add(this.lblAssignedTo);
            this.Controls.Add(this.tbCompletedBy);
            this.Controls.Add(this.tbAssignedToDisplay);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblToDoType);
            this.Controls.Add(this.tbCreatedBy);
            this.Controls.Add(this.ddGroupNameList);
            this.Controls.Add(this.sAdvanceDays);
            this.Controls.Add(this.ddMemberNameList);
            this.Controls.Add(this.emCreatedDate);
            this.Controls.Add(this.ddToDoType);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.lblCompleted);
            this.Name = "GeneralToDoChildUserControl";
            this.Size = new System.Drawing.Size(691, 172);
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddToDoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAssignedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMemberNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGroupNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssignedToDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompletedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompletedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAdvanceDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCreatedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Shared.CustomControls.MtTextBoxControl tbDescription;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtLabelTitle lblDescription;
        private Shared.CustomControls.MtComboBox ddToDoType;
        private Shared.CustomControls.MtLabel lblToDoType;
        private Shared.CustomControls.MtLabel lblAssignedTo;
        private Shared.CustomControls.MtComboBox ddMemberNameList;
        private Shared.CustomControls.MtComboBox ddGroupNameList;
        private Shared.CustomControls.MtTextBoxControl tbAssignedToDisplay;
        private Shared.CustomControls.MtLabel mtLabel1;
        private Shared.CustomControls.MtLabel lblDueDate;
        private Shared.CustomControls.MtLabelTitle mtLabelTitle1;
        private Shared.CustomControls.MtDateBox dtDueDate;
        private Shared.CustomControls.MtDateBox dtCompletedDate;
        private Shared.CustomControls.MtTextBoxControl tbCompletedBy;
        private Shared.CustomControls.MtLabel lblPrompt;
        private Shared.CustomControls.MtTextBoxControl tbCreatedBy;
        private Shared.CustomControls.MtSpinControl sAdvanceDays;
        private Shared.CustomControls.MtMaskedEditBox emCreatedDate;
        private Shared.CustomControls.MtLabel lblCreated;
        private Shared.CustomControls.MtLabel lblCompleted;
        private Shared.CustomControls.MtLabel lblDone;
        private Shared.CustomControls.MtToggle tgCompleted;
    }
}
