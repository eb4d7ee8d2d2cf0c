/*
 * Main application form, exported through MEF as a Form under the contract name
 * "ServerUtilityView", hosting the server utility user control and a Close button. The constructor
 * sets it up as a fixed dialog and main window, and disables both controls while the form reports
 * busy. InitializeForm shows the splash and initializes the user control. It returns Cancel if
 * that fails, or hides the splash and returns Ok.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.ServerUtility.Views {


    [Export("ServerUtilityView", typeof(Form))]
    public partial class ServerUtilityView : ViewBase
    {
        public ServerUtilityView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);

            SaveWindowStateOnClose = false;
            SetIsMainApplicationForm();
            ShowInTaskbar = true;
            ShowIcon = true;
            // Removing the handler before adding it keeps it subscribed at most once.
            OnFormBusyChanged -=  ServerUtilityView_OnFormBusyChanged;
            OnFormBusyChanged +=  ServerUtilityView_OnFormBusyChanged;
        }

      
        /// <summary>
        /// A true value disables both the user control and the Close button, and a false value
        /// re-enables them.
        /// </summary>
        private void ServerUtilityView_OnFormBusyChanged(object sender, BooleanEventArgs e)
        {
            ChangeUiThread(() => ucServerUtility.Enabled = !e.Value);
            ChangeUiThread(() => btnExitApp.Enabled = !e.Value);
        }


        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            Messenger.Default.Send(new ShellSplashScreenMessage(true));
            Text = ApplicationService.ApplicationName;
            CancelButton = btnExitApp;
            btnExitApp.Click += OnApplicationExit;
            var res = ucServerUtility.Initialize();
            if (res.IsError) return new Cancel("");

            // The splash-hide message is sent only after initialization succeeds and this 500 ms
            // pause.
            System.Threading.Thread.Sleep(500);
            Messenger.Default.Send(new ShellSplashScreenMessage(false));
            return new Ok();
        }

        #region Properties

        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }


        #endregion
    }
}
