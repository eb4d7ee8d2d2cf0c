namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceFolderBrowserUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private prironor.Shared.CustomControls.MtImageButtonField btnBrowse;
        private prironor.Shared.CustomControls.MtTextBoxControl tbFolderName;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceFolderBrowserUserControl));
            this.btnBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            this.tbFolderName = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFolderName)).BeginInit();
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
            this.btnBrowse.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnBrowse.Size = new System.Drawing.Size(22, 22);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "mtImageButtonField1";
            this.btnBrowse.ThemeName = "ControlDefault";
            this.btnBrowse.ToolTipText = "";
            // 
            // tbFolderName
            // 
            this.tbFolderName.Disabled = false;
            this.tbFolderName.IsReadOnlyMt = false;
            this.tbFolderName.Location = new System.Drawing.Point(3, 4);
            this.tbFolderName.MaxLength = 100;
            this.tbFolderName.Name = "tbFolderName";
            this.tbFolderName.ShowNullText = true;
            this.tbFolderName.Size = new System.Drawing.Size(395, 46);
            this.tbFolderName.TabIndex = 2;
            this.tbFolderName.ToolTipText = null;
            // 
            // PreferenceFolderBrowserUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbFolderName);
            this.Controls.Add(this.btnBrowse);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "PreferenceFolderBrowserUserControl";
            this.Size = new System.Drawing.Size(460, 53);
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFolderName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
