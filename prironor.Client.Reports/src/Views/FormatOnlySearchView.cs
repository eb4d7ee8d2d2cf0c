/*
 * Shows a resizable settings dialog for a report, exported under the contract name
 * "FormatOnlySearchView" with a new instance for each import. InitializeForm checks the read
 * right, casts the view data, and gives its report data and the button bar to the embedded
 * settings control. The stored view data then supplies the dialog title.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Enum;

namespace prironor.Client.Reports.Views
{
    [Export("FormatOnlySearchView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FormatOnlySearchView : ViewDialogBase
    {
        #region Construction and Destruction

        public FormatOnlySearchView()
        {
            InitializeComponent();

            ControlModService.SetResizableDialogView(this);
        }

        #endregion Construction and Destruction

        #region Public Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The right is checked before the parameter, so a user without it gets SecurityFail
            // even when the view data is also wrong.
            if (!SecuritySvc.CheckAllowed(SecurityKey.UserReportRead))
            {
                return new SecurityFail();
            }

            if (!(viewDataParm is ViewDataReportSettingsDto viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = viewData;

            // The control receives only the report data, not the whole view data.
            var initResult = ucMain.Initialize(_viewData.ReportData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }

            // Relabels the save button after the control has been given the button bar.
            MainButtonBar.SaveButton.Text = "Run Now";

            SetPrimaryUserControl(ucMain);

            SetOkCancelMode(OkCancelMode.PopupDialog);

            // A null report name gives the title "Settings: " with nothing after it.
            Text = $"Settings: {_viewData.ReportData.ReportName}";

            LogOpenCloseEvent(prironor.Enum.EventLogArea.UserReports, Text);

            // Returns a new Ok, so a non-error result from the control is not passed on.
            return new Ok();
        }

        #endregion Public Methods

        #region Fields

        private ViewDataReportSettingsDto _viewData;

        #endregion Fields
    }
}
