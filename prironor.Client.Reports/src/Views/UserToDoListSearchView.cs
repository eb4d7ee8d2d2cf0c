/*
 * Shows a fixed-size settings dialog for a report, exported under the contract name
 * "UserToDoListSearchView" with a new instance for each import. InitializeForm requires the read
 * right, accepts only report settings view data, and hands its report data and the button bar to
 * the embedded control. It labels the save button "Use" where the other report settings views
 * label it "Run Now".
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
    [Export("UserToDoListSearchView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class UserToDoListSearchView : ViewDialogBase
    {
        #region Construction and Destruction

        public UserToDoListSearchView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);
        }

        #endregion Construction and Destruction

        #region Public Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Checked before the parameter, so a user without the right gets SecurityFail even
            // when the view data is also wrong.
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
            var initResult = ucMain.Initialize(viewData.ReportData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }

            MainButtonBar.SaveButton.Text = "Use";

            SetPrimaryUserControl(ucMain);

            SetOkCancelMode(OkCancelMode.PopupDialog);

            // A null report name leaves the title as "Settings: ".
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
