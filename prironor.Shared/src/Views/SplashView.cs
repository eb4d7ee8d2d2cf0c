/*
 * Shows a borderless, topmost splash window, centered on screen and kept out of the taskbar, with
 * a logo, the application's name and its version. InitializeForm fills these from
 * ApplicationService and ignores the view data. It always returns Ok.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Shared.Views
{
    /// <summary>
    /// Exported by name as a Form; ApplicationBase shows it on ShellSplashScreenMessage(true) while
    /// a main window starts and closes it on ShellSplashScreenMessage(false). A borderless window
    /// with the product logo, the program's name and its version.
    /// </summary>
    [Export("SplashView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SplashView : ViewBase
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pbLogo;
        private Label lblApplication;
        private Label lblVersion;

        public SplashView()
        {
            InitializeComponent();
            // Closing the splash window saves no window state.
            SaveWindowStateOnClose = false;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The logo image depends on IsProfessionalVersion. The name and version come from the
            // same source for both editions.
            pbLogo.Image = ApplicationService.IsProfessionalVersion ? Images.ImageSplashLogoPro : Images.ImageSplashLogoStd;
            lblApplication.Text = ApplicationService.ApplicationSplashName;
            // When ApplicationVersion is null, the version label is left empty, because a Label
            // shows null text as an empty string.
            lblVersion.Text = ApplicationService.ApplicationVersion?.VersionString;
            return new Ok();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pbLogo = new PictureBox();
            lblApplication = new Label();
            lblVersion = new Label();
            ((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // pbLogo
            // 
            pbLogo.Location = new System.Drawing.Point(10, 10);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new System.Drawing.Size(400, 62);
            pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            pbLogo.TabIndex = 0;
            pbLogo.TabStop = false;
            // 
            // lblApplication
            // 
            lblApplication.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblApplication.Location = new System.Drawing.Point(10, 80);
            lblApplication.Name = "lblApplication";
            lblApplication.Size = new System.Drawing.Size(400, 24);
            lblApplication.TabIndex = 1;
            lblApplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblVersion.Location = new System.Drawing.Point(10, 106);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(400, 18);
            lblVersion.TabIndex = 2;
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(420, 134);
            ControlBox = false;
            Controls.Add(pbLogo);
            Controls.Add(lblApplication);
            Controls.Add(lblVersion);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SplashView";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
