/*
 * Shows license details in a fixed-size popup dialog, and the composition container creates a new
 * one for each import. The constructor builds the designer layout, applies the fixed dialog style
 * and turns off saving the window state on close. InitializeForm passes the dialog's button bar to
 * the license panel. After that succeeds, it sets popup mode, makes the panel primary, titles the
 * form and logs the opening under the frame area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Common.UserControls.Frame;
using prironor.Shared.Services;
using prironor.Enum;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// MEF exports this form under the contract name "LicenseInfoView". NonShared gives each import
    /// its own instance.
    /// </summary>
    [Export("LicenseInfoView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LicenseInfoView : ViewDialogBase
    {
        #region Constructor

        public LicenseInfoView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);

            // With this false, the dialog's window state is not stored when it closes.
            SaveWindowStateOnClose = false;
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The license panel is given the dialog's button bar. If its setup fails, the error is
            // returned before mode, title or logging are applied.
            IResult result = ucLicenseInfo.Initialize(MainButtonBar);
            if (result.IsError) return result;

            // default mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucLicenseInfo);

            // The title is set before logging because the log entry reuses Text.
            Text = "License Information";
            LogOpenCloseEvent(EventLogArea.Frame, Text);

            // Returns the panel's non-error result unchanged.
            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel starts at x=-4 and is 517 wide in a 511-wide client area, so it reaches past
        /// both edges. The designer title is replaced by InitializeForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucLicenseInfo = new prironor.Client.Common.UserControls.Frame.LicenseInfoUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(269, 314);
            // 
            // ucLicenseInfo
            // 
            this.ucLicenseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucLicenseInfo.Location = new System.Drawing.Point(-4, 6);
            this.ucLicenseInfo.Name = "ucLicenseInfo";
            this.ucLicenseInfo.Size = new System.Drawing.Size(517, 302);
            this.ucLicenseInfo.TabIndex = 1;
            // 
            // LicenseInfoView
            // 
            this.ClientSize = new System.Drawing.Size(511, 352);
            this.Controls.Add(this.ucLicenseInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LicenseInfoView";
            this.Text = "LicenseInfoView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucLicenseInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.Frame.LicenseInfoUserControl ucLicenseInfo;

        #endregion
    }
}
