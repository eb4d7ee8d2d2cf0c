/*
 * Shows the login control in a fixed dialog that stays out of the taskbar and closes itself once a
 * login succeeds. The view data must carry a login object, which is handed to the control. The
 * control's cancel and accept buttons then become the form's Escape and Enter buttons. Closing is
 * driven by a login-result message from the default messenger, not by the control directly.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData;


namespace prironor.Client.Common.Views.Frame
{
    [Export("LoginView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LoginView : ViewBase
    {
        #region Constructor

        public LoginView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);

            ShowInTaskbar = false;

            // register for login / logout messages
            Messenger.Default.Register<LoginResultMessage>(this, ProcessLoginResultMessage);

            KeyUp += LoginView_KeyUp;

            SaveWindowStateOnClose = false; // very important in this class
        }

        #endregion Constructor

        #region Protected

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var vdLogin = viewDataParm as ViewDataTDto<LoginDto>;

            if (vdLogin == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucLogin.Initialize(vdLogin.Value);
            
            // An error or a Cancel result from the control asks the whole application to exit, not
            // just this view.
            if (result.IsError || result is Cancel)
            {
                Application.Exit();
            }

            this.CancelButton = ucLogin.GetCancelButton();
            this.AcceptButton = ucLogin.GetAcceptButton();

            return result;
        }

        #endregion Protected

        #region Private

        private void ProcessLoginResultMessage(LoginResultMessage msg)
        {
            // Messages that report no login are ignored, and the dialog stays open.
            if (msg.IsLoggedIn)
            {
                System.Threading.Thread.Sleep(500);
                // OK is set before the view is closed, so the caller can tell a completed login
                // from other ways the dialog ends.
                DialogResult = DialogResult.OK;
                ViewSvc.CloseView(this.Name);
            }
        }

        private void LoginView_KeyUp(object sender, KeyEventArgs args)
        {
        }

        #endregion Private
    }
}
