/*
 * Shows a fixed-size modal password dialog, exported to MEF as a new Form per import under the
 * contract name "ChangePasswordView". Two user controls share the same position and size, and the
 * mode in the view data decides which one is visible. InitializeForm checks the view data,
 * initializes the chosen control with the shared button bar, and makes it the primary control. It
 * then sets the OK/Cancel mode, sets the title and logs the open event.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Common.UserControls.Frame;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    [Export("ChangePasswordView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ChangePasswordView : ViewDialogBase
    {
        #region Constructor

        public ChangePasswordView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The view data must carry a UserSecDto, because each branch reads its UserName for
            // the title.
            if (!(viewDataParm is ViewDataTDto<UserSecDto> viewData))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            if (!CheckArgs(viewData.Args, typeof(ChangePasswordMode))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            // The first argument, after CheckArgs against ChangePasswordMode, picks the control,
            // e.g. NewPasswordOnly shows ucNewPassword and hides ucSettings.
            ChangePasswordMode changeMode = (ChangePasswordMode) viewData.Args[0];

            // default mode result
            IResult result;
            string formTitle = string.Empty;
            
            switch (changeMode)
            {
                case ChangePasswordMode.NewPasswordOnly:
                    ucSettings.Visible = false;

                    ucNewPassword.Visible = true;
                    result = ucNewPassword.Initialize(MainButtonBar, viewData);
                    if (result.IsError) return result;

                    //set user control
                    SetPrimaryUserControl(ucNewPassword);

                    formTitle = "New Password - " + viewData.Value.UserName;
                    break;

                case ChangePasswordMode.Full:
                    ucSettings.Visible = true;

                    ucNewPassword.Visible = false;
                    result = ucSettings.Initialize(MainButtonBar, viewData);
                    if (result.IsError) return result; 

                    //set user control
                    SetPrimaryUserControl(ucSettings);

                    formTitle = MenuTextEnum.ChangePassword.OneLineText + " - " + viewData.Value.UserName;
                    break;

                // An unknown mode still goes on to the OK/Cancel setup and logging below, with an
                // empty title, and the AppError is returned last.
                default:
                    result = new AppError("Unsupported Change Password mode.");
                    break;
            }

            //default mode:
            SetOkCancelMode(OkCancelMode.PopupDialog);

            // The title is set after the switch so each branch's text, such as "New Password - "
            // plus the user name, replaces the designer placeholder.
            Text = formTitle;
            LogOpenCloseEvent(EventLogArea.ChangePasswordMtnc, Text);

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

        private void InitializeComponent()
        {
            this.ucSettings = new prironor.Client.Common.UserControls.Frame.ChangePasswordUserControl();
            this.ucNewPassword = new prironor.Client.Common.UserControls.Frame.NewPasswordUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(61, 144);
            // 
            // ucSettings
            // 
            this.ucSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSettings.Location = new System.Drawing.Point(2, 3);
            this.ucSettings.Name = "ucSettings";
            this.ucSettings.Size = new System.Drawing.Size(298, 125);
            this.ucSettings.TabIndex = 3;
            // 
            // ucNewPassword
            // 
            this.ucNewPassword.Location = new System.Drawing.Point(2, 3);
            this.ucNewPassword.Name = "ucNewPassword";
            this.ucNewPassword.Size = new System.Drawing.Size(298, 125);
            this.ucNewPassword.TabIndex = 4;
            // 
            // ChangePasswordView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(303, 182);
            this.Controls.Add(this.ucSettings);
            this.Controls.Add(this.ucNewPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ChangePasswordView";
            this.Text = "THERE ARE TWO UCs HERE";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucNewPassword, 0);
            this.Controls.SetChildIndex(this.ucSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Both controls sit at (2, 3) with size 298x125, so only the one set visible in
        /// InitializeForm is seen.
        /// </summary>
        private prironor.Client.Common.UserControls.Frame.ChangePasswordUserControl ucSettings;
        private prironor.Client.Common.UserControls.Frame.NewPasswordUserControl ucNewPassword;

        #endregion
    }
}
