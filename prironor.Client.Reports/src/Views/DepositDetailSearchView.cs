/*
 * Shows a report's settings dialog around one deposit-detail search user control. InitializeForm
 * checks report permission, takes the report settings view data, hands it and the shared button
 * bar to that control, then relabels the save button, sets popup OK/Cancel mode, titles the window
 * with the report name and logs the open.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using ViewBase = prironor.Shared.Base.ViewBase;

namespace prironor.Client.Reports.Views
{
    [Export("DepositDetailSearchView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DepositDetailSearchView : ViewDialogBase
    {
        #region Private Data Members

        /// <summary>
        /// Set only once InitializeForm has a valid argument; it stays null if the permission check
        /// or the cast fails.
        /// </summary>
        private ViewDataReportSettingsDto _viewData;

        #endregion Private Data Members

        #region Constructor(s)

        /// <summary>
        /// constructor
        /// </summary>
        public DepositDetailSearchView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor(s)

        #region Initialization Function(s)

        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        /// <param name="viewDataParm"></param>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Permission is checked before the argument is cast, so a denied user gets
            // SecurityFail and ucMain is never initialized.
            if (!SecuritySvc.CheckAllowed(SecurityKey.Report, true))
            {
                return new SecurityFail(null);
            }

            // The "as" cast gives null both for a null argument and for any other ViewDataDto
            // type, and both end as an invalid-argument error.
            var viewData = viewDataParm as ViewDataReportSettingsDto;
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = viewData;

            var result = ucMain.Initialize(_viewData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            MainButtonBar.SaveButton.Text = "Run Now";

            SetPrimaryUserControl(ucMain);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // Example: a report named "Deposit Detail" gives the title "Settings: Deposit Detail",
            // which is also the text logged below.
            this.Text = "Settings: " + _viewData.ReportData.ReportName;

            LogOpenCloseEvent(EventLogArea.Report, this.Text);

            return new Ok();
        }

        #endregion Initialization Function(s)
    }
}
