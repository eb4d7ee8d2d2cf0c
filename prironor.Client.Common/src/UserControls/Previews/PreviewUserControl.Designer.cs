namespace prironor.Client.Common.UserControls.Previews
{
    partial class PreviewUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.gvPreview = new prironor.Shared.CustomControls.MtGrid();
            this.lblPreviewName = new prironor.Shared.CustomControls.MtLabel();
            this.SuspendLayout();
            // 
            // gvPreview
            // 
            this.gvPreview.DataSource = null;
            this.gvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPreview.Location = new System.Drawing.Point(0, 20);
            this.gvPreview.Name = "gvPreview";
            this.gvPreview.Size = new System.Drawing.Size(248, 130);
            this.gvPreview.TabIndex = 2;
            // 
            // lblPreviewName
            // 
            this.lblPreviewName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreviewName.ForeColor = System.Drawing.Color.Black;
            this.lblPreviewName.Location = new System.Drawing.Point(0, 0);
            this.lblPreviewName.Name = "lblPreviewName";
            this.lblPreviewName.Size = new System.Drawing.Size(248, 20);
            this.lblPreviewName.TabIndex = 1;
            this.lblPreviewName.Tag = null;
            this.lblPreviewName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreviewName.Text = "No Preview Selected";
            this.lblPreviewName.TextWrap = true;
            // 
            // PreviewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvPreview);
            this.Controls.Add(this.lblPreviewName);
            this.Name = "PreviewUserControl";
            this.Size = new System.Drawing.Size(248, 150);
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblPreviewName;
        public prironor.Shared.CustomControls.MtGrid gvPreview;
    }
}
