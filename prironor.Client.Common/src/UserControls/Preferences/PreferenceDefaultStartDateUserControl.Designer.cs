namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceDefaultStartDateUserControl
    {
        private System.ComponentModel.IContainer components;
        private prironor.Shared.CustomControls.MtComboBox ddMonth;
        private prironor.Shared.CustomControls.MtComboBox ddDay;
        private prironor.Shared.CustomControls.MtComboBox ddOption;
        private prironor.Shared.CustomControls.MtLabelTitle lblNotice;
        private System.Windows.Forms.Panel pnlFields;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ddMonth = new prironor.Shared.CustomControls.MtComboBox();
            this.ddDay = new prironor.Shared.CustomControls.MtComboBox();
            this.ddOption = new prironor.Shared.CustomControls.MtComboBox();
            this.lblNotice = new prironor.Shared.CustomControls.MtLabelTitle();
            this.pnlFields = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ddMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotice)).BeginInit();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // ddMonth
            // 
            this.ddMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddMonth.AutoSize = false;
            this.ddMonth.DefaultItemsCountInDropDown = 20;
            this.ddMonth.Disabled = false;
            this.ddMonth.DropDownAnimationEnabled = true;
            this.ddMonth.Location = new System.Drawing.Point(80, 30);
            this.ddMonth.MaxDropDownItems = 20;
            this.ddMonth.Name = "ddMonth";
            this.ddMonth.Size = new System.Drawing.Size(135, 21);
            this.ddMonth.TabIndex = 1;
            this.ddMonth.ThemeName = "ControlDefault";
            this.ddMonth.ToolTipText = null;
            // 
            // ddDay
            // 
            this.ddDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDay.AutoSize = false;
            this.ddDay.DefaultItemsCountInDropDown = 20;
            this.ddDay.Disabled = false;
            this.ddDay.DropDownAnimationEnabled = true;
            this.ddDay.Location = new System.Drawing.Point(3, 30);
            this.ddDay.MaxDropDownItems = 20;
            this.ddDay.Name = "ddDay";
            this.ddDay.Size = new System.Drawing.Size(60, 21);
            this.ddDay.TabIndex = 9;
            this.ddDay.ThemeName = "ControlDefault";
            this.ddDay.ToolTipText = null;
            // 
            // ddOption
            // 
            this.ddOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOption.AutoSize = false;
            this.ddOption.DefaultItemsCountInDropDown = 20;
            this.ddOption.Disabled = false;
            this.ddOption.DropDownAnimationEnabled = true;
            this.ddOption.Location = new System.Drawing.Point(3, 3);
            this.ddOption.MaxDropDownItems = 20;
            this.ddOption.Name = "ddOption";
            this.ddOption.Size = new System.Drawing.Size(284, 21);
            this.ddOption.TabIndex = 10;
            this.ddOption.ThemeName = "ControlDefault";
            this.ddOption.ToolTipText = null;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = false;
            this.lblNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotice.Location = new System.Drawing.Point(4, 58);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(306, 35);
            this.lblNotice.TabIndex = 11;
            this.lblNotice.Text = "Notice";
            this.lblNotice.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNotice.ThemeName = "ControlDefault";
            this.lblNotice.ToolTipText = null;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.ddOption);
            this.pnlFields.Controls.Add(this.ddMonth);
            this.pnlFields.Controls.Add(this.ddDay);
            this.pnlFields.Location = new System.Drawing.Point(1, 1);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(310, 54);
            this.pnlFields.TabIndex = 12;
            // 
            // PreferenceDefaultStartDateUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.lblNotice);
            this.Name = "PreferenceDefaultStartDateUserControl";
            this.Size = new System.Drawing.Size(313, 96);
            ((System.ComponentModel.ISupportInitialize)(this.ddMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotice)).EndInit();
            this.pnlFields.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
