namespace prironor.Client.Common.Views.Workspace {
    partial class ViewPreviewView {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ucPreview = new prironor.Client.Common.UserControls.Workspace.ViewListPreviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(650, 132);
            // 
            // ucPreview
            // 
            this.ucPreview.Location = new System.Drawing.Point(0, 4);
            this.ucPreview.Name = "ucPreview";
            this.ucPreview.Padding = new System.Windows.Forms.Padding(5);
            this.ucPreview.Size = new System.Drawing.Size(892, 118);
            this.ucPreview.TabIndex = 1;
            // 
            // ViewPreviewView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(892, 162);
            this.Controls.Add(this.ucPreview);
            this.Name = "ViewPreviewView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucPreview, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private prironor.Client.Common.UserControls.Workspace.ViewListPreviewUserControl ucPreview;
    }
}
