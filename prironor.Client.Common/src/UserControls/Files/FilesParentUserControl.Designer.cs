namespace prironor.Client.Common.UserControls.Files
{
    partial class FilesParentUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnOpenFile = new prironor.Shared.CustomControls.MtButton();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenFile)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnOpenFile);
            this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
            this.ButtonPanel.Controls.SetChildIndex(this.pbListSettings, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnOpenFile, 0);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(472, 5);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFile.CausesValidation = false;
            this.btnOpenFile.Location = new System.Drawing.Point(478, 6);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnOpenFile.Size = new System.Drawing.Size(110, 24);
            this.btnOpenFile.TabIndex = 5;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.ThemeName = "ControlDefault";
            this.btnOpenFile.ToolTipText = "";
            // 
            // FilesParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FilesParentUserControl";
            this.Size = new System.Drawing.Size(591, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtButton btnOpenFile;
    }
}
