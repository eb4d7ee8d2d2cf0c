using prironor.Shared.CustomControls;
namespace prironor.Client.Common.UserControls.Email
{
    partial class EmailProfileChildUserControl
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PageView = new MtPageStripView();
            this.pgServerSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucServerSettings = new prironor.Client.Common.UserControls.Email.EmailProfileServerPageUserControl();
            this.pgMiscSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucMiscSettings = new prironor.Client.Common.UserControls.Email.EmailProfileMiscPageUserControl();
            this.pgSignatures = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucSignatures = new prironor.Client.Common.UserControls.Email.EmailProfileSignaturePageUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
            this.PageView.SuspendLayout();
            this.pgServerSettings.SuspendLayout();
            this.pgMiscSettings.SuspendLayout();
            this.pgSignatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageView
            // 
            this.PageView.Controls.Add(this.pgServerSettings);
            this.PageView.Controls.Add(this.pgMiscSettings);
            this.PageView.Controls.Add(this.pgSignatures);
            this.PageView.DefaultPage = this.pgServerSettings;
            this.PageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageView.Location = new System.Drawing.Point(0, 0);
            this.PageView.Margin = new System.Windows.Forms.Padding(0);
            this.PageView.Name = "PageView";
            this.PageView.SelectedPage = this.pgServerSettings;
            this.PageView.Size = new System.Drawing.Size(789, 357);
            this.PageView.TabIndex = 50;
            this.PageView.ThemeName = "ControlDefault";
            // 
            // pgServerSettings
            // 
            this.pgServerSettings.Controls.Add(this.ucServerSettings);
            this.pgServerSettings.ItemSize = new System.Drawing.SizeF(91F, 28F);
            this.pgServerSettings.Location = new System.Drawing.Point(5, 32);
            this.pgServerSettings.Name = "pgServerSettings";
            this.pgServerSettings.Size = new System.Drawing.Size(779, 320);
            this.pgServerSettings.Text = "Server Settings";
            // 
            // ucServerSettings
            // 
            this.ucServerSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucServerSettings.Location = new System.Drawing.Point(0, 0);
            this.ucServerSettings.MinimumSize = new System.Drawing.Size(783, 314);
            this.ucServerSettings.Name = "ucServerSettings";
            this.ucServerSettings.Size = new System.Drawing.Size(783, 320);
            this.ucServerSettings.TabIndex = 0;
            // 
            // pgMiscSettings
            // 
            this.pgMiscSettings.Controls.Add(this.ucMiscSettings);
            this.pgMiscSettings.ItemSize = new System.Drawing.SizeF(82F, 28F);
            this.pgMiscSettings.Location = new System.Drawing.Point(5, 30);
            this.pgMiscSettings.Name = "pgMiscSettings";
            this.pgMiscSettings.Size = new System.Drawing.Size(779, 322);
            this.pgMiscSettings.Text = "Misc Settings";
            // 
            // ucMiscSettings
            // 
            this.ucMiscSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMiscSettings.Location = new System.Drawing.Point(0, 0);
            this.ucMiscSettings.Name = "ucMiscSettings";
            this.ucMiscSettings.Size = new System.Drawing.Size(779, 124);
            this.ucMiscSettings.TabIndex = 34;
            // 
            // pgSignatures
            // 
            this.pgSignatures.Controls.Add(this.ucSignatures);
            this.pgSignatures.ItemSize = new System.Drawing.SizeF(69F, 28F);
            this.pgSignatures.Location = new System.Drawing.Point(5, 30);
            this.pgSignatures.Name = "pgSignatures";
            this.pgSignatures.Size = new System.Drawing.Size(779, 322);
            this.pgSignatures.Text = "Signatures";
            // 
            // ucSignatures
            // 
            this.ucSignatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSignatures.Location = new System.Drawing.Point(0, 0);
            this.ucSignatures.Name = "ucSignatures";
            this.ucSignatures.Size = new System.Drawing.Size(779, 322);
            this.ucSignatures.TabIndex = 0;
            // 
            // EmailProfileChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PageView);
            this.MinimumSize = new System.Drawing.Size(789, 357);
            this.Name = "EmailProfileChildUserControl";
            this.Size = new System.Drawing.Size(789, 357);
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
            this.PageView.ResumeLayout(false);
            this.pgServerSettings.ResumeLayout(false);
            this.pgMiscSettings.ResumeLayout(false);
            this.pgSignatures.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private MtPageStripView PageView;
        private Telerik.WinControls.UI.RadPageViewPage pgServerSettings;
        private Telerik.WinControls.UI.RadPageViewPage pgMiscSettings;
        private EmailProfileServerPageUserControl ucServerSettings;
        private EmailProfileMiscPageUserControl ucMiscSettings;
        private Telerik.WinControls.UI.RadPageViewPage pgSignatures;
        private EmailProfileSignaturePageUserControl ucSignatures;

    }
}
