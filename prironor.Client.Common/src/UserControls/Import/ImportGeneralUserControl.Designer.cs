namespace prironor.Client.Common.UserControls.Import
{
    partial class ImportGeneralUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private prironor.Shared.CustomControls.MtLabel lblFileName;
        private System.Windows.Forms.ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblDelimiter;
        private Shared.CustomControls.MtComboBox ddDelimiter;
        private Shared.CustomControls.MtTextBoxControl tbImportFile;
        private Shared.CustomControls.MtImageButtonField btnBrowse;
        private Shared.CustomControls.MtGroupBox gbDataType;
        private Telerik.WinControls.UI.RadListControl lcActivityOptions;
        private Telerik.WinControls.UI.RadListControl lcGroupOptions;
        private Telerik.WinControls.UI.RadListControl lcMemberOptions;
        private Shared.CustomControls.MtLabel lblActivityData;
        private Shared.CustomControls.MtLabel lblGroupData;
        private Shared.CustomControls.MtToggle tgActivity;
        private Shared.CustomControls.MtToggle tgGroup;
        private Shared.CustomControls.MtToggle tgMember;
        private Shared.CustomControls.MtLabel lblMemberData;
        private Shared.CustomControls.MtGroupBox gbImportFile;
        private Shared.CustomControls.MtButton btnNext;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportGeneralUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblFileName = new prironor.Shared.CustomControls.MtLabel();
            this.lblDelimiter = new prironor.Shared.CustomControls.MtLabel();
            this.ddDelimiter = new prironor.Shared.CustomControls.MtComboBox();
            this.tbImportFile = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            this.gbDataType = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblActivityData = new prironor.Shared.CustomControls.MtLabel();
            this.lblGroupData = new prironor.Shared.CustomControls.MtLabel();
            this.tgActivity = new prironor.Shared.CustomControls.MtToggle();
            this.tgGroup = new prironor.Shared.CustomControls.MtToggle();
            this.tgMember = new prironor.Shared.CustomControls.MtToggle();
            this.lblMemberData = new prironor.Shared.CustomControls.MtLabel();
            this.lcActivityOptions = new Telerik.WinControls.UI.RadListControl();
            this.lcGroupOptions = new Telerik.WinControls.UI.RadListControl();
            this.lcMemberOptions = new Telerik.WinControls.UI.RadListControl();
            this.gbImportFile = new prironor.Shared.CustomControls.MtGroupBox();
            this.btnNext = new prironor.Shared.CustomControls.MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImportFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataType)).BeginInit();
            this.gbDataType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActivityOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMemberOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).BeginInit();
            this.gbImportFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = false;
            this.lblFileName.Location = new System.Drawing.Point(11, 22);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(65, 20);
            this.lblFileName.TabIndex = 6;
            this.lblFileName.Text = "File";
            this.lblFileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFileName.ThemeName = "ControlDefault";
            this.lblFileName.ToolTipText = null;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = false;
            this.lblDelimiter.Location = new System.Drawing.Point(11, 48);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(65, 20);
            this.lblDelimiter.TabIndex = 7;
            this.lblDelimiter.Text = "Delimiter";
            this.lblDelimiter.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelimiter.ThemeName = "ControlDefault";
            this.lblDelimiter.ToolTipText = null;
            // 
            // ddDelimiter
            // 
            this.ddDelimiter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDelimiter.AutoSize = false;
            this.ddDelimiter.DefaultItemsCountInDropDown = 20;
            this.ddDelimiter.Disabled = false;
            this.ddDelimiter.Location = new System.Drawing.Point(83, 47);
            this.ddDelimiter.MaxDropDownItems = 20;
            this.ddDelimiter.Name = "ddDelimiter";
            this.ddDelimiter.Size = new System.Drawing.Size(125, 20);
            this.ddDelimiter.TabIndex = 1;
            this.ddDelimiter.ThemeName = "ControlDefault";
            this.ddDelimiter.ToolTipText = null;
            // 
            // tbImportFile
            // 
            this.tbImportFile.BackColor = System.Drawing.SystemColors.Info;
            this.tbImportFile.CausesValidation = false;
            this.tbImportFile.Disabled = false;
            this.tbImportFile.IsReadOnly = true;
            this.tbImportFile.IsReadOnlyMt = true;
            this.tbImportFile.Location = new System.Drawing.Point(83, 21);
            this.tbImportFile.MaxLength = 100;
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.ShowNullText = true;
            this.tbImportFile.Size = new System.Drawing.Size(447, 20);
            this.tbImportFile.TabIndex = 9;
            this.tbImportFile.ToolTipText = null;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(533, 20);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnBrowse.Size = new System.Drawing.Size(22, 22);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "mtImageButtonField1";
            this.btnBrowse.ThemeName = "ControlDefault";
            this.btnBrowse.ToolTipText = "";
            // 
            // gbDataType
            // 
            this.gbDataType.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gbDataType.Controls.Add(this.lblActivityData);
            this.gbDataType.Controls.Add(this.lblGroupData);
            this.gbDataType.Controls.Add(this.tgActivity);
            this.gbDataType.Controls.Add(this.tgGroup);
            this.gbDataType.Controls.Add(this.tgMember);
            this.gbDataType.Controls.Add(this.lblMemberData);
            this.gbDataType.Controls.Add(this.lcActivityOptions);
            this.gbDataType.Controls.Add(this.lcGroupOptions);
            this.gbDataType.Controls.Add(this.lcMemberOptions);
            this.gbDataType.HeaderText = "Choose Data Type";
            this.gbDataType.Location = new System.Drawing.Point(3, 88);
            this.gbDataType.Name = "gbDataType";
            this.gbDataType.Size = new System.Drawing.Size(640, 266);
            this.gbDataType.TabIndex = 1;
            this.gbDataType.Text = "Choose Data Type";
            // 
            // lblActivityData
            // 
            this.lblActivityData.AutoSize = false;
            this.lblActivityData.ForeColor = System.Drawing.Color.Black;
            this.lblActivityData.Location = new System.Drawing.Point(460, 21);
            this.lblActivityData.Name = "lblActivityData";
            this.lblActivityData.Size = new System.Drawing.Size(100, 20);
            this.lblActivityData.TabIndex = 20;
            this.lblActivityData.Text = "Activity Data";
            this.lblActivityData.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivityData.ThemeName = "ControlDefault";
            this.lblActivityData.ToolTipText = null;
            // 
            // lblGroupData
            // 
            this.lblGroupData.AutoSize = false;
            this.lblGroupData.ForeColor = System.Drawing.Color.Black;
            this.lblGroupData.Location = new System.Drawing.Point(258, 22);
            this.lblGroupData.Name = "lblGroupData";
            this.lblGroupData.Size = new System.Drawing.Size(100, 20);
            this.lblGroupData.TabIndex = 19;
            this.lblGroupData.Text = "Group Data";
            this.lblGroupData.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGroupData.ThemeName = "ControlDefault";
            this.lblGroupData.ToolTipText = null;
            // 
            // tgActivity
            // 
            this.tgActivity.CausesValidation = false;
            this.tgActivity.Disabled = false;
            this.tgActivity.Location = new System.Drawing.Point(566, 21);
            this.tgActivity.Name = "tgActivity";
            this.tgActivity.OffText = "NO";
            this.tgActivity.OnText = "YES";
            this.tgActivity.Size = new System.Drawing.Size(50, 20);
            this.tgActivity.TabIndex = 4;
            this.tgActivity.ThemeName = "ControlDefault";
            this.tgActivity.ToolTipText = null;
            this.tgActivity.Value = false;
            // 
            // tgGroup
            // 
            this.tgGroup.CausesValidation = false;
            this.tgGroup.Disabled = false;
            this.tgGroup.Location = new System.Drawing.Point(364, 21);
            this.tgGroup.Name = "tgGroup";
            this.tgGroup.OffText = "NO";
            this.tgGroup.OnText = "YES";
            this.tgGroup.Size = new System.Drawing.Size(50, 20);
            this.tgGroup.TabIndex = 2;
            this.tgGroup.ThemeName = "ControlDefault";
            this.tgGroup.ToolTipText = null;
            this.tgGroup.Value = false;
            // 
            // tgMember
            // 
            this.tgMember.CausesValidation = false;
            this.tgMember.Disabled = false;
            this.tgMember.Location = new System.Drawing.Point(157, 21);
            this.tgMember.Name = "tgMember";
            this.tgMember.OffText = "NO";
            this.tgMember.OnText = "YES";
            this.tgMember.Size = new System.Drawing.Size(50, 20);
            this.tgMember.TabIndex = 0;
            this.tgMember.ThemeName = "ControlDefault";
            this.tgMember.ToolTipText = null;
            this.tgMember.Value = false;
            // 
            // lblMemberData
            // 
            this.lblMemberData.AutoSize = false;
            this.lblMemberData.ForeColor = System.Drawing.Color.Black;
            this.lblMemberData.Location = new System.Drawing.Point(51, 21);
            this.lblMemberData.Name = "lblMemberData";
            this.lblMemberData.Size = new System.Drawing.Size(100, 20);
            this.lblMemberData.TabIndex = 18;
            this.lblMemberData.Text = "Member Data";
            this.lblMemberData.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMemberData.ThemeName = "ControlDefault";
            this.lblMemberData.ToolTipText = null;
            // 
            // lcActivityOptions
            // 
            this.lcActivityOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.lcActivityOptions.CausesValidation = false;
            this.lcActivityOptions.Location = new System.Drawing.Point(425, 47);
            this.lcActivityOptions.Name = "lcActivityOptions";
            this.lcActivityOptions.Size = new System.Drawing.Size(191, 202);
            this.lcActivityOptions.TabIndex = 5;
            // 
            // lcGroupOptions
            // 
            this.lcGroupOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.lcGroupOptions.CausesValidation = false;
            this.lcGroupOptions.Location = new System.Drawing.Point(223, 47);
            this.lcGroupOptions.Name = "lcGroupOptions";
            this.lcGroupOptions.Size = new System.Drawing.Size(191, 202);
            this.lcGroupOptions.TabIndex = 3;
            // 
            // lcMemberOptions
            // 
            this.lcMemberOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.lcMemberOptions.CausesValidation = false;
            this.lcMemberOptions.Location = new System.Drawing.Point(16, 47);
            this.lcMemberOptions.Name = "lcMemberOptions";
            this.lcMemberOptions.Size = new System.Drawing.Size(191, 202);
            this.lcMemberOptions.TabIndex = 1;
            // 
            // gbImportFile
            // 
            this.gbImportFile.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gbImportFile.Controls.Add(this.tbImportFile);
            this.gbImportFile.Controls.Add(this.lblFileName);
            this.gbImportFile.Controls.Add(this.btnBrowse);
            this.gbImportFile.Controls.Add(this.lblDelimiter);
            this.gbImportFile.Controls.Add(this.ddDelimiter);
            this.gbImportFile.HeaderText = "Choose Import File";
            this.gbImportFile.Location = new System.Drawing.Point(3, 3);
            this.gbImportFile.Name = "gbImportFile";
            this.gbImportFile.Size = new System.Drawing.Size(640, 79);
            this.gbImportFile.TabIndex = 0;
            this.gbImportFile.Text = "Choose Import File";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(533, 369);
            this.btnNext.Name = "btnNext";
            this.btnNext.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnNext.Size = new System.Drawing.Size(110, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next";
            this.btnNext.ThemeName = "ControlDefault";
            this.btnNext.ToolTipText = "";
            // 
            // ImportGeneralUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gbImportFile);
            this.Controls.Add(this.gbDataType);
            this.Name = "ImportGeneralUserControl";
            this.Size = new System.Drawing.Size(646, 396);
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataType)).EndInit();
            this.gbDataType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGroupData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemberData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcActivityOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMemberOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).EndInit();
            this.gbImportFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
