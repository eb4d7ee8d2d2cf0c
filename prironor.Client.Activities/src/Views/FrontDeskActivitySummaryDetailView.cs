/*
 * Shows check-in and check-out details in a resizable popup dialog hosted by
 * FrontDeskActivitySummaryDetailUserControl. The constructor applies resizable rather than fixed
 * dialog styling, matching the control's four-sided anchoring. InitializeForm accepts only an int
 * payload, hands it to the control, and on success sets popup OK/Cancel mode, the title and a
 * FrontDeskBrowse log entry.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Enm = prironor.Enum;

namespace prironor.Client.Activities.Views
{
    [Export("FrontDeskActivitySummaryDetailView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FrontDeskActivitySummaryDetailView : ViewDialogBase
    {
        public FrontDeskActivitySummaryDetailView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The payload is a bare int wrapped in ViewDataTDto<int> and is passed to the control
            // unchanged. A null or differently typed payload returns AppErrorInvalidArg.
            var viewDataT = viewDataParm as ViewDataTDto<int>;
            if (viewDataT == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucMain.Initialize(viewDataT);
            if (result.IsError)
            {
                // Returning early leaves the dialog unconfigured when the control cannot load.
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucMain);

            Text = "Check-In/Check-Out Details";
            LogOpenCloseEvent(Enm.EventLogArea.FrontDeskBrowse, Text);

            return result;
        }

    }
}
