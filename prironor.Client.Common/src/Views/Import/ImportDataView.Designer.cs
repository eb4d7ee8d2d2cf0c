namespace prironor.Client.Common.Views.Import {
    partial class ImportDataView {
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
            this.ucGeneral = new prironor.Client.Common.UserControls.Import.ImportGeneralUserControl();
            this.pnlDataEntry = new System.Windows.Forms.Panel();
            this.pnlDataEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(423, 427);
            // 
            // ucGeneral
            // 
            this.ucGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGeneral.Location = new System.Drawing.Point(0, 0);
            this.ucGeneral.Name = "ucGeneral";
            this.ucGeneral.Size = new System.Drawing.Size(651, 416);
            this.ucGeneral.TabIndex = 2;
            // 
            // pnlDataEntry
            // 
            this.pnlDataEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataEntry.Controls.Add(this.ucGeneral);
            this.pnlDataEntry.Location = new System.Drawing.Point(2, 3);
            this.pnlDataEntry.Name = "pnlDataEntry";
            this.pnlDataEntry.Size = new System.Drawing.Size(651, 416);
            this.pnlDataEntry.TabIndex = 3;
            // 
            // ImportDataView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(654, 465);
            this.Controls.Add(this.pnlDataEntry);
            this.MinimumSize = new System.Drawing.Size(662, 495);
            this.Name = "ImportDataView";
            this.Text = "Import Data";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.pnlDataEntry, 0);
            this.pnlDataEntry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private prironor.Client.Common.UserControls.Import.ImportGeneralUserControl ucGeneral;
        private System.Windows.Forms.Panel pnlDataEntry;
    }
}
