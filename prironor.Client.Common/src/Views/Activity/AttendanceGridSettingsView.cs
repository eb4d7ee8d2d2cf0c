/*
 * A fixed popup dialog that hosts the attendance grid settings user control. It is exported to MEF
 * as a non-shared Form, so each request gets a new instance. InitializeForm requires attendance
 * grid preference view data and initializes the user control with that data and the dialog's
 * button bar. Only after that succeeds does it register the control as primary, switch to
 * OK/Cancel popup mode, set the title and log the open event. Any failure returns early with the
 * error, leaving the form unconfigured.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using prironor.Client.Common.UserControls.Activity;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Views.Activity
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("AttendanceGridSettingsView", typeof(System.Windows.Forms.Form))]
    public class AttendanceGridSettingsView : ViewDialogBase
    {
        public AttendanceGridSettingsView()
        {
            this.InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A null argument and an argument of another type both produce an invalid-argument
            // error rather than an exception.
            var vd = viewDataParm as ViewDataAttendanceGridPreferencesDto;
            if (vd == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucSettings.Initialize(vd, this.MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            this.SetPrimaryUserControl(ucSettings);
            this.SetOkCancelMode(OkCancelMode.PopupDialog);
            // Replaces the designer title; the same text is used as the label of the open/close
            // log entry.
            this.Text = "List Settings";
            this.LogOpenCloseEvent(EventLogArea.ClientView, this.Text);

            return result;
        }


        #region Dispose ==================================================================================================
        /// <summary> Clean up any resources being used. </summary>
        [SuppressMessage("ReSharper", "ResourceItemNotResolved")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Dispose


        #region Windows Forms Designer Generated Code ====================================================================

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSettings = new prironor.Client.Common.UserControls.Activity.AttendanceGridSettingsUserControl();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(121, 68);
            // 
            // ucSettings
            // 
            this.ucSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSettings.Location = new System.Drawing.Point(5, 6);
            this.ucSettings.Name = "ucSettings";
            this.ucSettings.Size = new System.Drawing.Size(347, 50);
            this.ucSettings.TabIndex = 1;
            // 
            // AttendanceGridSettingsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(357, 106);
            this.Controls.Add(this.ucSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AttendanceGridSettingsView";
            this.Text = "AttendanceGridSettingsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucSettings, 0);
            this.ResumeLayout(false);

        }

        #endregion Windows Forms Designer Generated Code


        /// <summary>
        /// Designer-managed fields; ucSettings is created in InitializeComponent and anchored on
        /// all four sides so it resizes with the dialog.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.Activity.AttendanceGridSettingsUserControl ucSettings;
    }
}
