namespace prironor.Client.Activities.UserControls
{
    partial class ActivityTabFilesUserControl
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mtTableLayoutPanel2 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.ucParent = new prironor.Client.Common.UserControls.Files.FilesParentUserControl();
            this.ucChild = new prironor.Client.Common.UserControls.Files.FilesChildUserControl();
            this.mtTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtTableLayoutPanel2
            // 
            this.mtTableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.mtTableLayoutPanel2.ColumnCount = 1;
            this.mtTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel2.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel2.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel2.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.mtTableLayoutPanel2.Name = "mtTableLayoutPanel2";
            this.mtTableLayoutPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel2.RowCount = 3;
            this.mtTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mtTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mtTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mtTableLayoutPanel2.Size = new System.Drawing.Size(788, 530);
            this.mtTableLayoutPanel2.TabIndex = 1;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 264);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(778, 2);
            this.mtSeparatorHorz1.TabIndex = 0;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // ucParent
            // 
            this.ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(772, 248);
            this.ucParent.TabIndex = 2;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 274);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(772, 248);
            this.ucChild.TabIndex = 1;
            // 
            // ActivityTabFilesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtTableLayoutPanel2);
            this.Name = "ActivityTabFilesUserControl";
            this.Size = new System.Drawing.Size(794, 536);
            this.mtTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public prironor.Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel2;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Client.Common.UserControls.Files.FilesParentUserControl ucParent;
        private prironor.Client.Common.UserControls.Files.FilesChildUserControl ucChild;
    }
}
