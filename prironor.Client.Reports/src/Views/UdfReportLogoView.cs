/*
 * Shows a fixed-size popup dialog for a user report logo, exported under the contract name
 * "UdfReportLogoView" with a new instance for each import. InitializeForm accepts only logo view
 * data and passes it whole, with the button bar, to the embedded control; unlike the report
 * settings views, it makes no read-right check.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.Views
{
    [Export("UdfReportLogoView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class UdfReportLogoView : ViewDialogBase
    {
        #region Construction and Destruction

        public UdfReportLogoView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);
        }

        #endregion Construction and Destruction

        #region Public Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Any other view data type, null included, fails with an invalid-argument error.
            if (!(viewDataParm is ViewDataUdfLogoDto viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var initResult = ucMain.Initialize(viewData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }

            SetPrimaryUserControl(ucMain);

            SetOkCancelMode(OkCancelMode.PopupDialog);

            Text = $"User Report Logo";

            // Runs after Text is set, so the log entry carries the dialog title.
            LogOpenCloseEvent(prironor.Enum.EventLogArea.UserReports, Text);

            // Returns a new Ok, so a non-error result from the control is not passed on.
            return new Ok();
        }

        #endregion Public Methods
    }
}
