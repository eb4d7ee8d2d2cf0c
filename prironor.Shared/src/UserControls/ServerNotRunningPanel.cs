/*
 * Panel that stays hidden while the database server is reported running, and otherwise shows a
 * warning with a Check Again button. Its Visible property is bound to ShowNoServerWarning, which
 * derives from IsServerRunning, so setting IsServerRunning is what shows or hides it.
 * CheckServerStatus updates that flag from the result of the server service's StartServer.
 */
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.CustomControls;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    public partial class ServerNotRunningPanel : MtUserControlBase
    {
        private bool _isServerRunning = true;

        public ServerNotRunningPanel()
        {
            InitializeComponent();
        }

        public bool IsServerRunning
        {
            get { return _isServerRunning; }
            set
            {
                this.SetValue(ref _isServerRunning, value);
                // ShowNoServerWarning has no field of its own, so its change must be announced
                // here for the Visible binding to update.
                RaisePropertyChanged(nameof(ShowNoServerWarning));
            }
        }

        public bool ShowNoServerWarning => !IsServerRunning;

        public string NoServerWarningText => $"The database server is not available or not started.\n" +
                                              $"Use the {ApplicationService.ServerUtilityApplicationName} to check the server status, then try again.";

        protected override IResult InitializeStart(object[] args)
        {
            lblServerNotAvailable.Text = NoServerWarningText;
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(this, nameof(Visible), this, () => ShowNoServerWarning,
                     DataSourceUpdateMode.OnPropertyChanged);

            btnCheckAgain.Click += (b, c) => CheckServerStatus();

            return new Ok();
        }

        public void CheckServerStatus()
        {
            // Restart the server and check it is alive.

            using (new CursorWait())
            {
                lblNoServerStatus.Visible = true;
                // Repaints now so "Checking..." appears before the UI thread blocks in the
                // one-second sleep and the server calls.
                Refresh();
                Thread.Sleep(1000);

                var server = MefService.GetExportedValue<IServerService>();
                server.FlushIniSettings();
                // True hides the panel through the binding; false keeps the warning shown.
                IsServerRunning = server.StartServer();                

                lblNoServerStatus.Visible = false;
            }
        }
    }
}
