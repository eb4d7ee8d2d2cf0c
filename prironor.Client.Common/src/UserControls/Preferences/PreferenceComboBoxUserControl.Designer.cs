namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceComboBoxUserControl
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

        private void InitializeComponent()
        {
            this.ddComboBox = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ddComboBox)).BeginInit();
            this.SuspendLayout();

            this.ddComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddComboBox.AutoSize = false;
            this.ddComboBox.DefaultItemsCountInDropDown = 20;
            this.ddComboBox.Location = new System.Drawing.Point(4, 4);
            this.ddComboBox.MaxDropDownItems = 20;
            this.ddComboBox.Name = "ddComboBox";
            this.ddComboBox.Size = new System.Drawing.Size(211, 20);
            this.ddComboBox.TabIndex = 0;
            this.ddComboBox.ThemeName = "ControlDefault";
            this.ddComboBox.ToolTipText = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddComboBox);
            this.Name = "PreferenceComboBoxUserControl";
            this.Size = new System.Drawing.Size(239, 29);
            ((System.ComponentModel.ISupportInitialize)(this.ddComboBox)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtComboBox ddComboBox;
    }
}
