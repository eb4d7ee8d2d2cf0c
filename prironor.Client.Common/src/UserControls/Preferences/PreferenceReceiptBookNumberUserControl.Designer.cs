namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceReceiptBookNumberUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceReceiptBookNumberUserControl));
            this.lblReceiptBook = new prironor.Shared.CustomControls.MtLabel();
            this.lblNextNumber = new prironor.Shared.CustomControls.MtLabel();
            this.btnChangeReceiptNbr = new prironor.Shared.CustomControls.MtImageButtonField();
            this.emNextReceiptNbr = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.tbReceiptBook = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblReceiptBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNextNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeReceiptNbr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNextReceiptNbr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReceiptBook)).BeginInit();
            this.SuspendLayout();

            this.lblReceiptBook.AutoSize = false;
            this.lblReceiptBook.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblReceiptBook.Location = new System.Drawing.Point(3, 3);
            this.lblReceiptBook.Name = "lblReceiptBook";
            this.lblReceiptBook.Size = new System.Drawing.Size(105, 20);
            this.lblReceiptBook.TabIndex = 3;
            this.lblReceiptBook.Text = "Receipt Book";
            this.lblReceiptBook.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReceiptBook.ThemeName = "ControlDefault";
            this.lblReceiptBook.ToolTipText = null;

            this.lblNextNumber.AutoSize = false;
            this.lblNextNumber.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNextNumber.Location = new System.Drawing.Point(3, 29);
            this.lblNextNumber.Name = "lblNextNumber";
            this.lblNextNumber.Size = new System.Drawing.Size(105, 20);
            this.lblNextNumber.TabIndex = 4;
            this.lblNextNumber.Text = "Next Receipt Nbr";
            this.lblNextNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNextNumber.ThemeName = "ControlDefault";
            this.lblNextNumber.ToolTipText = null;

            this.btnChangeReceiptNbr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeReceiptNbr.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnChangeReceiptNbr.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeReceiptNbr.Image")));
            this.btnChangeReceiptNbr.Location = new System.Drawing.Point(202, 29);
            this.btnChangeReceiptNbr.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnChangeReceiptNbr.Name = "btnChangeReceiptNbr";
            this.btnChangeReceiptNbr.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnChangeReceiptNbr.Size = new System.Drawing.Size(22, 22);
            this.btnChangeReceiptNbr.TabIndex = 2;
            this.btnChangeReceiptNbr.Text = "mtImageButtonField1";
            this.btnChangeReceiptNbr.ThemeName = "ControlDefault";
            this.btnChangeReceiptNbr.ToolTipText = "";

            this.emNextReceiptNbr.AutoSize = false;
            this.emNextReceiptNbr.Disabled = false;
            this.emNextReceiptNbr.Enabled = false;
            this.emNextReceiptNbr.EnableNullValueInput = true;
            this.emNextReceiptNbr.Location = new System.Drawing.Point(114, 29);
            this.emNextReceiptNbr.Mask = "G";
            this.emNextReceiptNbr.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emNextReceiptNbr.Name = "emNextReceiptNbr";
            this.emNextReceiptNbr.Size = new System.Drawing.Size(85, 20);
            this.emNextReceiptNbr.TabIndex = 1;
            this.emNextReceiptNbr.TabStop = false;
            this.emNextReceiptNbr.Text = "0";
            this.emNextReceiptNbr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emNextReceiptNbr.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emNextReceiptNbr.ToolTipText = null;

            this.tbReceiptBook.Disabled = false;
            this.tbReceiptBook.IsReadOnlyMt = false;
            this.tbReceiptBook.Location = new System.Drawing.Point(115, 2);
            this.tbReceiptBook.MaxLength = 9;
            this.tbReceiptBook.Name = "tbReceiptBook";
            this.tbReceiptBook.ShowNullText = true;
            this.tbReceiptBook.Size = new System.Drawing.Size(113, 20);
            this.tbReceiptBook.TabIndex = 0;
            this.tbReceiptBook.ToolTipText = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbReceiptBook);
            this.Controls.Add(this.emNextReceiptNbr);
            this.Controls.Add(this.btnChangeReceiptNbr);
            this.Controls.Add(this.lblNextNumber);
            this.Controls.Add(this.lblReceiptBook);
            this.Name = "PreferenceReceiptBookNumberUserControl";
            this.Size = new System.Drawing.Size(234, 59);
            ((System.ComponentModel.ISupportInitialize)(this.lblReceiptBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNextNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeReceiptNbr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emNextReceiptNbr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReceiptBook)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtLabel lblReceiptBook;
        private prironor.Shared.CustomControls.MtLabel lblNextNumber;
        private prironor.Shared.CustomControls.MtImageButtonField btnChangeReceiptNbr;
        private prironor.Shared.CustomControls.MtMaskedEditBox emNextReceiptNbr;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReceiptBook;
    }
}
