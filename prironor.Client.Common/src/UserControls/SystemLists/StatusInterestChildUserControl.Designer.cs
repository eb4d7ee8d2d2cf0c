using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.UserControls;

namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class StatusInterestChildUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusInterestChildUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblStatus = new MtLabel();
            this.tbComments = new MtTextBoxControl();
            this.ddStatus = new MtComboBox();
            this.ddCompoundingPeriod = new MtComboBox();
            this.emApr = new MtMaskedEditBox();
            this.lblAnnualPercent = new MtLabel();
            this.lblCompoundingPeriod = new MtLabel();
            this.ddAccrualMonth = new MtComboBox();
            this.lblMinimumAmount = new MtLabel();
            this.lblComments = new MtLabel();
            this.dtLastCheck = new MtDateBox();
            this.lblLastCheck = new MtLabel();
            this.lblLastPost = new MtLabel();
            this.btnStoredComments = new LoadStoredCommentButton();
            this.tbLastPostText = new MtTextBoxControl();
            this.ddPostingType = new MtComboBox();
            this.lblPostingType = new MtLabel();
            this.ddAccrualDay = new MtComboBox();
            this.emMinAmt = new MtMaskedEditBox();
            this.lblPercentSymbol = new MtLabelTitle();
            this.lblOn = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCompoundingPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnnualPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompoundingPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAccrualMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinimumAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastPostText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAccrualDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMinAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(52, 5);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 20);
            this.lblStatus.TabIndex = 179;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Disabled = false;
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(138, 135);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(378, 60);
            this.tbComments.TabIndex = 7;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddStatus.Location = new System.Drawing.Point(138, 5);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(175, 20);
            this.ddStatus.TabIndex = 0;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // ddCompoundingPeriod
            // 
            this.ddCompoundingPeriod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCompoundingPeriod.AutoSize = false;
            this.ddCompoundingPeriod.DefaultItemsCountInDropDown = 20;
            this.ddCompoundingPeriod.Disabled = false;
            this.ddCompoundingPeriod.DropDownAnimationEnabled = true;
            this.ddCompoundingPeriod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCompoundingPeriod.Location = new System.Drawing.Point(138, 83);
            this.ddCompoundingPeriod.MaxDropDownItems = 20;
            this.ddCompoundingPeriod.Name = "ddCompoundingPeriod";
            this.ddCompoundingPeriod.Size = new System.Drawing.Size(103, 20);
            this.ddCompoundingPeriod.TabIndex = 3;
            this.ddCompoundingPeriod.ThemeName = "ControlDefault";
            this.ddCompoundingPeriod.ToolTipText = null;
            // 
            // emApr
            // 
            this.emApr.AutoSize = false;
            this.emApr.CausesValidation = false;
            this.emApr.Disabled = false;
            this.emApr.EnableNullValueInput = true;
            this.emApr.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emApr.Location = new System.Drawing.Point(138, 57);
            this.emApr.Mask = "f1";
            this.emApr.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emApr.Name = "emApr";
            this.emApr.Size = new System.Drawing.Size(34, 20);
            this.emApr.TabIndex = 2;
            this.emApr.TabStop = false;
            this.emApr.Text = "0.0";
            this.emApr.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emApr.ToolTipText = null;
            // 
            // lblAnnualPercent
            // 
            this.lblAnnualPercent.AutoSize = false;
            this.lblAnnualPercent.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAnnualPercent.ForeColor = System.Drawing.Color.Black;
            this.lblAnnualPercent.Location = new System.Drawing.Point(6, 57);
            this.lblAnnualPercent.Name = "lblAnnualPercent";
            this.lblAnnualPercent.Size = new System.Drawing.Size(126, 20);
            this.lblAnnualPercent.TabIndex = 189;
            this.lblAnnualPercent.Text = "Annual Pct Rate (APR)";
            this.lblAnnualPercent.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAnnualPercent.ThemeName = "ControlDefault";
            this.lblAnnualPercent.ToolTipText = null;
            // 
            // lblCompoundingPeriod
            // 
            this.lblCompoundingPeriod.AutoSize = false;
            this.lblCompoundingPeriod.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompoundingPeriod.ForeColor = System.Drawing.Color.Black;
            this.lblCompoundingPeriod.Location = new System.Drawing.Point(6, 83);
            this.lblCompoundingPeriod.Name = "lblCompoundingPeriod";
            this.lblCompoundingPeriod.Size = new System.Drawing.Size(126, 20);
            this.lblCompoundingPeriod.TabIndex = 190;
            this.lblCompoundingPeriod.Text = "Compounding Period";
            this.lblCompoundingPeriod.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompoundingPeriod.ThemeName = "ControlDefault";
            this.lblCompoundingPeriod.ToolTipText = null;
            // 
            // ddAccrualMonth
            // 
            this.ddAccrualMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAccrualMonth.AutoSize = false;
            this.ddAccrualMonth.CausesValidation = false;
            this.ddAccrualMonth.DefaultItemsCountInDropDown = 20;
            this.ddAccrualMonth.Disabled = false;
            this.ddAccrualMonth.DropDownAnimationEnabled = true;
            this.ddAccrualMonth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAccrualMonth.Location = new System.Drawing.Point(342, 83);
            this.ddAccrualMonth.MaxDropDownItems = 20;
            this.ddAccrualMonth.Name = "ddAccrualMonth";
            this.ddAccrualMonth.Size = new System.Drawing.Size(101, 20);
            this.ddAccrualMonth.TabIndex = 5;
            this.ddAccrualMonth.ThemeName = "ControlDefault";
            this.ddAccrualMonth.ToolTipText = null;
            // 
            // lblMinimumAmount
            // 
            this.lblMinimumAmount.AutoSize = false;
            this.lblMinimumAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMinimumAmount.ForeColor = System.Drawing.Color.Black;
            this.lblMinimumAmount.Location = new System.Drawing.Point(6, 109);
            this.lblMinimumAmount.Name = "lblMinimumAmount";
            this.lblMinimumAmount.Size = new System.Drawing.Size(126, 20);
            this.lblMinimumAmount.TabIndex = 198;
            this.lblMinimumAmount.Text = "Minimum Charge";
            this.lblMinimumAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMinimumAmount.ThemeName = "ControlDefault";
            this.lblMinimumAmount.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(6, 135);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(126, 20);
            this.lblComments.TabIndex = 199;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // dtLastCheck
            // 
            this.dtLastCheck.AutoSize = false;
            this.dtLastCheck.Disabled = false;
            this.dtLastCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtLastCheck.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLastCheck.Location = new System.Drawing.Point(451, 29);
            this.dtLastCheck.Name = "dtLastCheck";
            this.dtLastCheck.Size = new System.Drawing.Size(90, 20);
            this.dtLastCheck.TabIndex = 8;
            this.dtLastCheck.TabStop = false;
            this.dtLastCheck.ThemeName = "ControlDefault";
            this.dtLastCheck.ToolTipText = null;
            this.dtLastCheck.Value = new System.DateTime(0);
            // 
            // lblLastCheck
            // 
            this.lblLastCheck.AutoSize = false;
            this.lblLastCheck.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastCheck.ForeColor = System.Drawing.Color.Black;
            this.lblLastCheck.Location = new System.Drawing.Point(365, 30);
            this.lblLastCheck.Name = "lblLastCheck";
            this.lblLastCheck.Size = new System.Drawing.Size(80, 20);
            this.lblLastCheck.TabIndex = 201;
            this.lblLastCheck.Text = "Last Check";
            this.lblLastCheck.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastCheck.ThemeName = "ControlDefault";
            this.lblLastCheck.ToolTipText = null;
            // 
            // lblLastPost
            // 
            this.lblLastPost.AutoSize = false;
            this.lblLastPost.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLastPost.ForeColor = System.Drawing.Color.Black;
            this.lblLastPost.Location = new System.Drawing.Point(365, 3);
            this.lblLastPost.Name = "lblLastPost";
            this.lblLastPost.Size = new System.Drawing.Size(80, 20);
            this.lblLastPost.TabIndex = 204;
            this.lblLastPost.Text = "Last Post";
            this.lblLastPost.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastPost.ThemeName = "ControlDefault";
            this.lblLastPost.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(519, 173);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 10;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // tbLastPostText
            // 
            this.tbLastPostText.BackColor = System.Drawing.SystemColors.Info;
            this.tbLastPostText.Disabled = false;
            this.tbLastPostText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbLastPostText.IsReadOnly = true;
            this.tbLastPostText.IsReadOnlyMt = true;
            this.tbLastPostText.Location = new System.Drawing.Point(452, 5);
            this.tbLastPostText.MaxLength = 100;
            this.tbLastPostText.Name = "tbLastPostText";
            this.tbLastPostText.ShowNullText = true;
            this.tbLastPostText.Size = new System.Drawing.Size(89, 20);
            this.tbLastPostText.TabIndex = 9;
            this.tbLastPostText.ToolTipText = null;
            // 
            // ddPostingType
            // 
            this.ddPostingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddPostingType.AutoSize = false;
            this.ddPostingType.DefaultItemsCountInDropDown = 20;
            this.ddPostingType.Disabled = false;
            this.ddPostingType.DropDownAnimationEnabled = true;
            this.ddPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddPostingType.Location = new System.Drawing.Point(138, 31);
            this.ddPostingType.MaxDropDownItems = 20;
            this.ddPostingType.Name = "ddPostingType";
            this.ddPostingType.Size = new System.Drawing.Size(175, 20);
            this.ddPostingType.TabIndex = 1;
            this.ddPostingType.ThemeName = "ControlDefault";
            this.ddPostingType.ToolTipText = null;
            // 
            // lblPostingType
            // 
            this.lblPostingType.AutoSize = false;
            this.lblPostingType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostingType.ForeColor = System.Drawing.Color.Black;
            this.lblPostingType.Location = new System.Drawing.Point(52, 31);
            this.lblPostingType.Name = "lblPostingType";
            this.lblPostingType.Size = new System.Drawing.Size(80, 20);
            this.lblPostingType.TabIndex = 208;
            this.lblPostingType.Text = "Posting Type";
            this.lblPostingType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostingType.ThemeName = "ControlDefault";
            this.lblPostingType.ToolTipText = null;
            // 
            // ddAccrualDay
            // 
            this.ddAccrualDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAccrualDay.AutoSize = false;
            this.ddAccrualDay.CausesValidation = false;
            this.ddAccrualDay.DefaultItemsCountInDropDown = 20;
            this.ddAccrualDay.Disabled = false;
            this.ddAccrualDay.DropDownAnimationEnabled = true;
            this.ddAccrualDay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAccrualDay.Location = new System.Drawing.Point(279, 83);
            this.ddAccrualDay.MaxDropDownItems = 20;
            this.ddAccrualDay.Name = "ddAccrualDay";
            this.ddAccrualDay.Size = new System.Drawing.Size(57, 20);
            this.ddAccrualDay.TabIndex = 4;
            this.ddAccrualDay.ThemeName = "ControlDefault";
            this.ddAccrualDay.ToolTipText = null;
            // 
            // emMinAmt
            // 
            this.emMinAmt.AutoSize = false;
            this.emMinAmt.Disabled = false;
            this.emMinAmt.EnableNullValueInput = true;
            this.emMinAmt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emMinAmt.Location = new System.Drawing.Point(138, 110);
            this.emMinAmt.Mask = "C2";
            this.emMinAmt.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emMinAmt.Name = "emMinAmt";
            this.emMinAmt.Size = new System.Drawing.Size(73, 20);
            this.emMinAmt.TabIndex = 6;
            this.emMinAmt.TabStop = false;
            this.emMinAmt.Text = "$0.00";
            this.emMinAmt.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emMinAmt.ToolTipText = null;
            // 
            // lblPercentSymbol
            // 
            this.lblPercentSymbol.AutoSize = false;
            this.lblPercentSymbol.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentSymbol.Location = new System.Drawing.Point(175, 59);
            this.lblPercentSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.lblPercentSymbol.Name = "lblPercentSymbol";
            this.lblPercentSymbol.Size = new System.Drawing.Size(19, 18);
            this.lblPercentSymbol.TabIndex = 209;
            this.lblPercentSymbol.Text = "%";
            this.lblPercentSymbol.ThemeName = "ControlDefault";
            this.lblPercentSymbol.ToolTipText = null;
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = false;
            this.lblOn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblOn.ForeColor = System.Drawing.Color.Black;
            this.lblOn.Location = new System.Drawing.Point(247, 83);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(26, 20);
            this.lblOn.TabIndex = 210;
            this.lblOn.Text = "On";
            this.lblOn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOn.ThemeName = "ControlDefault";
            this.lblOn.ToolTipText = null;
            // 
            // StatusInterestChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddAccrualDay);
            this.Controls.Add(this.lblOn);
            this.Controls.Add(this.lblPercentSymbol);
            this.Controls.Add(this.emMinAmt);
            this.Controls.Add(this.lblPostingType);
            this.Controls.Add(this.ddPostingType);
            this.Controls.Add(this.tbLastPostText);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.lblLastPost);
            this.Controls.Add(this.lblLastCheck);
            this.Controls.Add(this.dtLastCheck);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblMinimumAmount);
            this.Controls.Add(this.ddAccrualMonth);
            this.Controls.Add(this.lblCompoundingPeriod);
            this.Controls.Add(this.lblAnnualPercent);
            this.Controls.Add(this.emApr);
            this.Controls.Add(this.ddCompoundingPeriod);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbComments);
            this.Name = "StatusInterestChildUserControl";
            this.Size = new System.Drawing.Size(549, 205);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCompoundingPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnnualPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompoundingPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAccrualMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinimumAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastPostText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAccrualDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMinAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOn)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private MtLabel lblStatus;
        private MtTextBoxControl tbComments;
        private MtComboBox ddStatus;
        private MtComboBox ddCompoundingPeriod;
        private MtMaskedEditBox emApr;
        private MtLabel lblAnnualPercent;
        private MtLabel lblCompoundingPeriod;
        private MtComboBox ddAccrualMonth;
        private MtLabel lblMinimumAmount;
        private MtLabel lblComments;
        private MtDateBox dtLastCheck;
        private MtLabel lblLastCheck;
        private MtLabel lblLastPost;
        private LoadStoredCommentButton btnStoredComments;
        private MtTextBoxControl tbLastPostText;
        private MtComboBox ddPostingType;
        private MtLabel lblPostingType;
        private MtComboBox ddAccrualDay;
        private MtMaskedEditBox emMinAmt;
        private MtLabelTitle lblPercentSymbol;
        private MtLabel lblOn;
    }
}
