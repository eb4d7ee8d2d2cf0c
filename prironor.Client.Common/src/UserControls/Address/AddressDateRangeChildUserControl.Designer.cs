namespace prironor.Client.Common.UserControls.Address
{
    partial class AddressDateRangeChildUserControl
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
            this.ddFromDay = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.ddToDay = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.lblFromDay = new prironor.Shared.CustomControls.MtLabel();
            this.lblToDay = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ddFromDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddToDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDay)).BeginInit();
            this.SuspendLayout();
            // 
            // ddFromDay
            // 
            this.ddFromDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFromDay.AutoSize = false;
            this.ddFromDay.DefaultItemsCountInDropDown = 20;
            this.ddFromDay.Location = new System.Drawing.Point(70, 6);
            this.ddFromDay.MaxDropDownItems = 20;
            this.ddFromDay.Name = "ddFromDay";
            this.ddFromDay.Size = new System.Drawing.Size(180, 20);
            this.ddFromDay.TabIndex = 0;
            this.ddFromDay.ThemeName = "ControlDefault";
            // 
            // ddToDay
            // 
            this.ddToDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddToDay.AutoSize = false;
            this.ddToDay.DefaultItemsCountInDropDown = 20;
            this.ddToDay.Location = new System.Drawing.Point(70, 32);
            this.ddToDay.MaxDropDownItems = 20;
            this.ddToDay.Name = "ddToDay";
            this.ddToDay.Size = new System.Drawing.Size(180, 20);
            this.ddToDay.TabIndex = 1;
            this.ddToDay.ThemeName = "ControlDefault";
            // 
            // lblFromDay
            // 
            this.lblFromDay.AutoSize = false;
            this.lblFromDay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFromDay.ForeColor = System.Drawing.Color.Black;
            this.lblFromDay.Location = new System.Drawing.Point(2, 6);
            this.lblFromDay.Name = "lblFromDay";
            this.lblFromDay.Size = new System.Drawing.Size(62, 20);
            this.lblFromDay.TabIndex = 2;
            this.lblFromDay.Text = "From Day";
            this.lblFromDay.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFromDay.ThemeName = "ControlDefault";
            // 
            // lblToDay
            // 
            this.lblToDay.AutoSize = false;
            this.lblToDay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblToDay.ForeColor = System.Drawing.Color.Black;
            this.lblToDay.Location = new System.Drawing.Point(2, 31);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new System.Drawing.Size(62, 20);
            this.lblToDay.TabIndex = 3;
            this.lblToDay.Text = "To Day";
            this.lblToDay.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblToDay.ThemeName = "ControlDefault";
            // 
            // AddressDateRangeChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblToDay);
            this.Controls.Add(this.lblFromDay);
            this.Controls.Add(this.ddToDay);
            this.Controls.Add(this.ddFromDay);
            this.Name = "AddressDateRangeChildUserControl";
            this.Size = new System.Drawing.Size(283, 58);
            ((System.ComponentModel.ISupportInitialize)(this.ddFromDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddToDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDay)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtComboBoxEdit ddFromDay;
        private prironor.Shared.CustomControls.MtComboBoxEdit ddToDay;
        private prironor.Shared.CustomControls.MtLabel lblFromDay;
        private prironor.Shared.CustomControls.MtLabel lblToDay;
    }
}
