namespace prironor.Client.Common.UserControls.Photo {
    partial class PhotoEditorUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageEditor = new Telerik.WinControls.UI.RadImageEditor();
            this.lblImageSize = new prironor.Shared.CustomControls.MtLabel();
            this.tbActiveFile = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblActiveFile = new prironor.Shared.CustomControls.MtLabel();
            this.tbImageSize = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActiveFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageSize)).BeginInit();
            this.SuspendLayout();
            // 
            // imageEditor
            // 
            this.imageEditor.AllowDrop = true;
            this.imageEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageEditor.Location = new System.Drawing.Point(0, 0);
            this.imageEditor.Name = "imageEditor";
            this.imageEditor.Size = new System.Drawing.Size(631, 462);
            this.imageEditor.TabIndex = 0;
            this.imageEditor.Text = "radImageEditor1";
            // 
            // lblImageSize
            // 
            this.lblImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImageSize.AutoSize = false;
            this.lblImageSize.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageSize.Location = new System.Drawing.Point(7, 494);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(73, 18);
            this.lblImageSize.TabIndex = 1;
            this.lblImageSize.Text = "Image Size";
            this.lblImageSize.ThemeName = "ControlDefault";
            this.lblImageSize.ToolTipText = null;
            // 
            // tbActiveFile
            // 
            this.tbActiveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbActiveFile.BackColor = System.Drawing.SystemColors.Info;
            this.tbActiveFile.Disabled = false;
            this.tbActiveFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbActiveFile.IsReadOnly = true;
            this.tbActiveFile.IsReadOnlyMt = true;
            this.tbActiveFile.Location = new System.Drawing.Point(86, 469);
            this.tbActiveFile.MaxLength = 100;
            this.tbActiveFile.Name = "tbActiveFile";
            this.tbActiveFile.ShowNullText = true;
            this.tbActiveFile.Size = new System.Drawing.Size(436, 20);
            this.tbActiveFile.TabIndex = 5;
            this.tbActiveFile.ToolTipText = null;
            // 
            // lblActiveFile
            // 
            this.lblActiveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblActiveFile.AutoSize = false;
            this.lblActiveFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveFile.Location = new System.Drawing.Point(8, 469);
            this.lblActiveFile.Name = "lblActiveFile";
            this.lblActiveFile.Size = new System.Drawing.Size(72, 18);
            this.lblActiveFile.TabIndex = 4;
            this.lblActiveFile.Text = "Active File";
            this.lblActiveFile.ThemeName = "ControlDefault";
            this.lblActiveFile.ToolTipText = null;
            // 
            // tbImageSize
            // 
            this.tbImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImageSize.BackColor = System.Drawing.SystemColors.Info;
            this.tbImageSize.Disabled = false;
            this.tbImageSize.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbImageSize.IsReadOnly = true;
            this.tbImageSize.IsReadOnlyMt = true;
            this.tbImageSize.Location = new System.Drawing.Point(86, 495);
            this.tbImageSize.MaxLength = 100;
            this.tbImageSize.Name = "tbImageSize";
            this.tbImageSize.ShowNullText = true;
            this.tbImageSize.Size = new System.Drawing.Size(122, 20);
            this.tbImageSize.TabIndex = 6;
            this.tbImageSize.ToolTipText = null;
            // 
            // PhotoEditorUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbImageSize);
            this.Controls.Add(this.tbActiveFile);
            this.Controls.Add(this.lblActiveFile);
            this.Controls.Add(this.lblImageSize);
            this.Controls.Add(this.imageEditor);
            this.Name = "PhotoEditorUserControl";
            this.Size = new System.Drawing.Size(631, 521);
            ((System.ComponentModel.ISupportInitialize)(this.imageEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActiveFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadImageEditor imageEditor;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblImageSize;
        private prironor.Shared.CustomControls.MtTextBoxControl tbActiveFile;
        private prironor.Shared.CustomControls.MtLabel lblActiveFile;
        private prironor.Shared.CustomControls.MtTextBoxControl tbImageSize;
    }
}
