namespace prironor.Client.Common.UserControls.Address
{
    partial class AddressPageViewUserControl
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
            this.AddressPages = new prironor.Shared.CustomControls.MtPageStripView();
            this.lblPageViewError = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AddressPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPageViewError)).BeginInit();
            this.SuspendLayout();
            // 
            // AddressPages
            // 
            this.AddressPages.BackColor = System.Drawing.Color.Transparent;
            this.AddressPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddressPages.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.AddressPages.Location = new System.Drawing.Point(0, 0);
            this.AddressPages.Margin = new System.Windows.Forms.Padding(0);
            this.AddressPages.Name = "AddressPages";
            this.AddressPages.Size = new System.Drawing.Size(499, 284);
            this.AddressPages.TabIndex = 100;
            this.AddressPages.ThemeName = "ControlDefault";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.AddressPages.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.ItemList;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.AddressPages.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.Shrink;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.AddressPages.GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
            // 
            // lblPageViewError
            // 
            this.lblPageViewError.AutoSize = false;
            this.lblPageViewError.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPageViewError.ForeColor = System.Drawing.Color.Black;
            this.lblPageViewError.Location = new System.Drawing.Point(458, 17);
            this.lblPageViewError.Name = "lblPageViewError";
            this.lblPageViewError.Size = new System.Drawing.Size(17, 6);
            this.lblPageViewError.TabIndex = 101;
            this.lblPageViewError.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPageViewError.ThemeName = "ControlDefault";
            this.lblPageViewError.ToolTipText = null;
            // 
            // AddressPageViewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AddressPages);
            this.Controls.Add(this.lblPageViewError);
            this.Name = "AddressPageViewUserControl";
            this.Size = new System.Drawing.Size(499, 284);
            ((System.ComponentModel.ISupportInitialize)(this.AddressPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPageViewError)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Shared.CustomControls.MtPageStripView AddressPages;
        private prironor.Shared.CustomControls.MtLabel lblPageViewError;
    }
}
