namespace prironor.Client.Common.UserControls.Preferences {
    partial class PreferenceFileBrowserUserControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceFileBrowserUserControl));
            this.btnBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbFileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.Location = new System.Drawing.Point(401, 4);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnBrowse.Size = new System.Drawing.Size(22, 22);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "mtImageButtonField1";
            this.btnBrowse.ThemeName = "ControlDefault";
            this.btnBrowse.ToolTipText = "";
            // 
            // tbFileName
            // 
            this.tbFileName.Disabled = false;
            this.tbFileName.IsReadOnlyMt = false;
            this.tbFileName.Location = new System.Drawing.Point(3, 4);
            this.tbFileName.MaxLength = 100;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ShowNullText = true;
            this.tbFileName.Size = new System.Drawing.Size(395, 46);
            this.tbFileName.TabIndex = 2;
            this.tbFileName.ToolTipText = null;
            // 
            // PreferenceFileBrowserUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.btnBrowse);
            this.Name = "PreferenceFileBrowserUserControl";
            this.Size = new System.Drawing.Size(460, 53);
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtImageButtonField btnBrowse;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFileName;
    }
}
