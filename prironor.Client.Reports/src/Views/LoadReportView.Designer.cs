namespace prironor.Client.Reports.Views
{
    partial class LoadReportView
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
            this.btnFavorite = new prironor.Shared.CustomControls.MtButton();
            this.ucMain = new prironor.Client.Reports.UserControls.LoadReportUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnFavorite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(364, 264);
            // 
            // btnFavorite
            // 
            this.btnFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFavorite.CausesValidation = false;
            this.btnFavorite.Disabled = false;
            this.btnFavorite.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnFavorite.Hidden = false;
            this.btnFavorite.Location = new System.Drawing.Point(13, 266);
            this.btnFavorite.Name = "btnFavorite";
            this.btnFavorite.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnFavorite.Size = new System.Drawing.Size(110, 24);
            this.btnFavorite.TabIndex = 5;
            this.btnFavorite.Text = "Toggle Favorite";
            this.btnFavorite.ThemeName = "ControlDefault";
            this.btnFavorite.ToolTipText = "Set/Remove from My Favorites List";
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(7, 8);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(592, 242);
            this.ucMain.TabIndex = 6;
            // 
            // LoadReportView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(606, 302);
            this.Controls.Add(this.ucMain);
            this.Controls.Add(this.btnFavorite);
            this.MinimumSize = new System.Drawing.Size(614, 332);
            this.Name = "LoadReportView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnFavorite, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnFavorite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtButton btnFavorite;
        private prironor.Client.Reports.UserControls.LoadReportUserControl ucMain;
    }
}
