/*
 * Shows a fixed-size popup dialog for margin settings, exported under the contract name
 * "MarginSettingsView" with a new instance for each import. InitializeForm accepts only margin
 * view data and passes it, with the button bar, to the embedded user control, which does the
 * editing.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.Views
{
    [Export("MarginSettingsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MarginSettingsView : ViewDialogBase
    {
        #region Construction and Destruction

        public MarginSettingsView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);
        }

        #endregion Construction and Destruction

        #region Public Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Any other view data type, null included, fails with an invalid-argument error.
            if (!(viewDataParm is ViewDataMarginSettingsDto viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Popup mode is set before the control is initialized here, while the report settings
            // views set it last.
            SetOkCancelMode(OkCancelMode.PopupDialog);

            var initResult = ucMain.Initialize(viewData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }

            SetPrimaryUserControl(ucMain);

            Text = $"Margin Settings";

            LogOpenCloseEvent(prironor.Enum.EventLogArea.UserReports, Text);

            // Returns the control's own result rather than a new Ok, so a non-error result is
            // passed on.
            return initResult;
        }

        #endregion Public Methods
    }
}
