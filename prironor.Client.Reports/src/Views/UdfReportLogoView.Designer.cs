namespace prironor.Client.Reports.Views
{
    partial class UdfReportLogoView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucMain = new prironor.Client.Reports.UserControls.UdfReportLogoUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_ButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(6, 211);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(48, 12);
            this.ucMain.Name = "ucMain";
            this.ucMain.Padding = new System.Windows.Forms.Padding(5);
            this.ucMain.Size = new System.Drawing.Size(152, 187);
            this.ucMain.TabIndex = 1;
            // 
            // UdfReportLogoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(244, 240);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(252, 270);
            this.Name = "UdfReportLogoView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Client.Reports.UserControls.UdfReportLogoUserControl ucMain;
    }
}
