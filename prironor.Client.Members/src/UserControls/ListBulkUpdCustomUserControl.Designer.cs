namespace prironor.Client.Members.UserControls
{
    partial class ListBulkUpdCustomUserControl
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlColumn1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.lblClear = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn1)).BeginInit();
            this.pnlColumn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlColumn1
            // 
            this.pnlColumn1.Location = new System.Drawing.Point(3, 26);
            this.pnlColumn1.Name = "pnlColumn1";
            // 
            // pnlColumn1.PanelContainer
            // 
            this.pnlColumn1.PanelContainer.Size = new System.Drawing.Size(514, 399);
            this.pnlColumn1.Size = new System.Drawing.Size(516, 401);
            this.pnlColumn1.TabIndex = 2;
            this.pnlColumn1.TabStop = false;
            this.pnlColumn1.ThemeName = "ControlDefault";
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = false;
            this.lblClear.Location = new System.Drawing.Point(469, 3);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(48, 20);
            this.lblClear.TabIndex = 68;
            this.lblClear.Text = "Clear";
            this.lblClear.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClear.ThemeName = "ControlDefault";
            this.lblClear.ToolTipText = null;
            // 
            // ListBulkUpdCustomUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblClear);
            this.Controls.Add(this.pnlColumn1);
            this.Name = "ListBulkUpdCustomUserControl";
            this.Size = new System.Drawing.Size(869, 430);
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn1)).EndInit();
            this.pnlColumn1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblClear)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadScrollablePanel pnlColumn1;
        private prironor.Shared.CustomControls.MtLabel lblClear;
    }
}
