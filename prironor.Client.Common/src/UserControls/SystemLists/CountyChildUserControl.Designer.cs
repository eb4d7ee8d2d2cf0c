namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class CountyChildUserControl
    {
        private System.ComponentModel.IContainer? components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            lblName = new prironor.Shared.CustomControls.MtLabel();
            tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
            lblDefault = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblDefault)).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = false;
            lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblName.ForeColor = System.Drawing.Color.Black;
            lblName.Location = new System.Drawing.Point(6, 3);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(65, 20);
            lblName.TabIndex = 179;
            lblName.Text = "Name";
            lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblName.ThemeName = "ControlDefault";
            lblName.ToolTipText = null;
            // 
            // tbName
            // 
            tbName.IsReadOnlyMt = false;
            tbName.Location = new System.Drawing.Point(77, 3);
            tbName.MaxLength = 100;
            tbName.Name = "tbName";
            tbName.ShowNullText = true;
            tbName.Size = new System.Drawing.Size(212, 20);
            tbName.TabIndex = 0;
            tbName.ThemeName = "ControlDefault";
            tbName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            tgIsDefault.Location = new System.Drawing.Point(77, 29);
            tgIsDefault.Name = "tgIsDefault";
            tgIsDefault.OffText = "NO";
            tgIsDefault.OnText = "YES";
            tgIsDefault.Size = new System.Drawing.Size(50, 20);
            tgIsDefault.TabIndex = 1;
            tgIsDefault.ThemeName = "ControlDefault";
            tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            lblDefault.AutoSize = false;
            lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDefault.ForeColor = System.Drawing.Color.Black;
            lblDefault.Location = new System.Drawing.Point(8, 29);
            lblDefault.Name = "lblDefault";
            lblDefault.Size = new System.Drawing.Size(63, 20);
            lblDefault.TabIndex = 183;
            lblDefault.Text = "Default";
            lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblDefault.ThemeName = "ControlDefault";
            lblDefault.ToolTipText = null;
            // 
            // ActLocTypeChildUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblDefault);
            Controls.Add(tgIsDefault);
            Controls.Add(lblName);
            Controls.Add(tbName);
            Name = "ActLocTypeChildUserControl";
            Size = new System.Drawing.Size(306, 62);
            ((System.ComponentModel.ISupportInitialize)(lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblDefault)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtToggle tgIsDefault;
        private prironor.Shared.CustomControls.MtLabel lblDefault;
    }
}
