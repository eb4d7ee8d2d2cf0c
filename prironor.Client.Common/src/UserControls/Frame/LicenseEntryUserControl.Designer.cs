using prironor.Enum;

namespace prironor.Client.Common.UserControls.Frame
{
    partial class LicenseEntryUserControl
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
            this.btnInstall = new prironor.Shared.CustomControls.MtButton();
            this.btnDismiss = new prironor.Shared.CustomControls.MtButton();
            this.lblLicenseNotice = new prironor.Shared.CustomControls.MtLabel();
            this.lblResult = new prironor.Shared.CustomControls.MtLabel();
            this.tbLicense = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.mtLabelTitle2 = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.btnInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDismiss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstall.CausesValidation = false;
            this.btnInstall.Disabled = false;
            this.btnInstall.Hidden = false;
            this.btnInstall.Location = new System.Drawing.Point(690, 102);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.SecurityKeyword = SecurityKey.NONE;
            this.btnInstall.Size = new System.Drawing.Size(110, 24);
            this.btnInstall.TabIndex = 1;
            this.btnInstall.Text = "Install";
            this.btnInstall.ThemeName = "ControlDefault";
            this.btnInstall.ToolTipText = "";
            // 
            // btnDismiss
            // 
            this.btnDismiss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDismiss.CausesValidation = false;
            this.btnDismiss.Disabled = false;
            this.btnDismiss.Hidden = false;
            this.btnDismiss.Location = new System.Drawing.Point(806, 102);
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.SecurityKeyword = SecurityKey.NONE;
            this.btnDismiss.Size = new System.Drawing.Size(110, 24);
            this.btnDismiss.TabIndex = 2;
            this.btnDismiss.Text = "Dismiss";
            this.btnDismiss.ThemeName = "ControlDefault";
            this.btnDismiss.ToolTipText = "";
            // 
            // lblLicenseNotice
            // 
            this.lblLicenseNotice.AutoSize = false;
            this.lblLicenseNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLicenseNotice.ForeColor = System.Drawing.Color.Black;
            this.lblLicenseNotice.Location = new System.Drawing.Point(14, 34);
            this.lblLicenseNotice.Name = "lblLicenseNotice";
            this.lblLicenseNotice.Size = new System.Drawing.Size(369, 90);
            this.lblLicenseNotice.TabIndex = 6;
            this.lblLicenseNotice.Text = "Notice Text...";
            this.lblLicenseNotice.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLicenseNotice.ThemeName = "ControlDefault";
            this.lblLicenseNotice.ToolTipText = null;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = false;
            this.lblResult.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblResult.ForeColor = System.Drawing.Color.Black;
            this.lblResult.Location = new System.Drawing.Point(412, 102);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(272, 20);
            this.lblResult.TabIndex = 8;
            this.lblResult.Text = "Results...";
            this.lblResult.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblResult.ThemeName = "ControlDefault";
            this.lblResult.ToolTipText = null;
            // 
            // tbLicense
            // 
            this.tbLicense.Disabled = false;
            this.tbLicense.IsReadOnlyMt = false;
            this.tbLicense.Location = new System.Drawing.Point(412, 34);
            this.tbLicense.MaxLength = 5000;
            this.tbLicense.Multiline = true;
            this.tbLicense.Name = "tbLicense";
            this.tbLicense.NullText = "Paste License Here";
            this.tbLicense.ShowNullText = true;
            this.tbLicense.Size = new System.Drawing.Size(504, 62);
            this.tbLicense.TabIndex = 0;
            this.tbLicense.ThemeName = "ControlDefault";
            this.tbLicense.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.Location = new System.Drawing.Point(14, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(269, 25);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "License Entry";
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // mtLabelTitle2
            // 
            this.mtLabelTitle2.AutoSize = false;
            this.mtLabelTitle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mtLabelTitle2.Location = new System.Drawing.Point(412, 10);
            this.mtLabelTitle2.Name = "mtLabelTitle2";
            this.mtLabelTitle2.Size = new System.Drawing.Size(504, 18);
            this.mtLabelTitle2.TabIndex = 10;
            this.mtLabelTitle2.Text = "To install a license, paste the license block from your email into the space belo" +
    "w, then click Install.";
            this.mtLabelTitle2.ThemeName = "ControlDefault";
            this.mtLabelTitle2.ToolTipText = null;
            // 
            // LicenseEntryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtLabelTitle2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbLicense);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblLicenseNotice);
            this.Controls.Add(this.btnDismiss);
            this.Controls.Add(this.btnInstall);
            this.MinimumSize = new System.Drawing.Size(930, 140);
            this.Name = "LicenseEntryUserControl";
            this.Size = new System.Drawing.Size(930, 140);
            ((System.ComponentModel.ISupportInitialize)(this.btnInstall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDismiss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Shared.CustomControls.MtButton btnInstall;
        private Shared.CustomControls.MtButton btnDismiss;
        private Shared.CustomControls.MtLabel lblLicenseNotice;
        private Shared.CustomControls.MtLabel lblResult;
        private Shared.CustomControls.MtTextBoxControl tbLicense;
        private Shared.CustomControls.MtLabelTitle lblTitle;
        private Shared.CustomControls.MtLabelTitle mtLabelTitle2;
    }
}
