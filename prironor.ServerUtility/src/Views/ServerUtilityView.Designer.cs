using prironor.Shared.CustomControls;

namespace prironor.ServerUtility.Views {
    public partial class ServerUtilityView {
        private System.ComponentModel.IContainer components = null;
        private MtButton btnExitApp;
        private prironor.ServerUtility.UserControls.ServerUtilityUserControl ucServerUtility;

        /// <summary>
        /// Child controls are disposed by the base; only components is released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The close button also returns DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerUtilityView));
            this.btnExitApp = new prironor.Shared.CustomControls.MtButton();
            this.ucServerUtility = new prironor.ServerUtility.UserControls.ServerUtilityUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnExitApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExitApp
            // 
            this.btnExitApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExitApp.CausesValidation = false;
            this.btnExitApp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExitApp.Disabled = false;
            this.btnExitApp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnExitApp.Hidden = false;
            this.btnExitApp.Location = new System.Drawing.Point(566, 454);
            this.btnExitApp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnExitApp.Name = "btnExitApp";
            this.btnExitApp.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnExitApp.Size = new System.Drawing.Size(110, 24);
            this.btnExitApp.TabIndex = 1;
            this.btnExitApp.Text = "Close";
            this.btnExitApp.ThemeName = "ControlDefault";
            this.btnExitApp.ToolTipText = "";
            // 
            // ucServerUtility
            // 
            this.ucServerUtility.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucServerUtility.AutoScroll = true;
            this.ucServerUtility.Location = new System.Drawing.Point(2, 2);
            this.ucServerUtility.Name = "ucServerUtility";
            this.ucServerUtility.Size = new System.Drawing.Size(690, 447);
            this.ucServerUtility.TabIndex = 3;
            // 
            // ServerUtilityView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnExitApp;
            this.ClientSize = new System.Drawing.Size(693, 487);
            this.Controls.Add(this.ucServerUtility);
            this.Controls.Add(this.btnExitApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(701, 517);
            this.Name = "ServerUtilityView";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Utility";
            ((System.ComponentModel.ISupportInitialize)(this.btnExitApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
