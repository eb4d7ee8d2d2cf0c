using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Shared.Views
{
    /// <summary>
    /// Exported by name as a Form so the tools can open it by that name; NonShared gives a fresh
    /// dialog on every request. It sends or saves the system and error information for support.
    /// </summary>
    [Export("SystemInfoView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SystemInfoView : ViewDialogBase
    {
        private System.ComponentModel.IContainer components;
        private SystemInfoUserControl ucSystemInfo;

        public SystemInfoView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Only a ViewDataSystemInfoDto is accepted; anything else, including null, returns an
            // invalid-argument error and the dialog does not initialise.
            if (!(viewDataParm is ViewDataSystemInfoDto viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            Text = "System Information";
            // The user control receives the dialog's button bar and the request; an error from it
            // stops initialisation before the button mode is set.
            var result = ucSystemInfo.Initialize(MainButtonBar, viewData);
            if (result.IsError) return result;

            SetPrimaryUserControl(ucSystemInfo);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            LogOpenCloseEvent(EventLogArea.Form, Text);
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
            ucSystemInfo = new SystemInfoUserControl();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(238, 296);
            // 
            // ucSystemInfo
            // 
            ucSystemInfo.Location = new System.Drawing.Point(0, 0);
            ucSystemInfo.Name = "ucSystemInfo";
            ucSystemInfo.Size = new System.Drawing.Size(468, 288);
            ucSystemInfo.TabIndex = 1;
            // 
            // SystemInfoView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(470, 330);
            Controls.Add(ucSystemInfo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SystemInfoView";
            Text = "";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(ucSystemInfo, 0);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
