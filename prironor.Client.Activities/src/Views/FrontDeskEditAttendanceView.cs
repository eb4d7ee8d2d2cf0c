/*
 * Provides a fixed-size popup dialog for editing a FrontDeskAttendanceDto through
 * FrontDeskEditAttendanceUserControl. Unlike the other controls in these dialogs, this control has
 * no anchoring, so it keeps its designer size inside the fixed border. InitializeForm validates
 * the payload type and initializes the control with the shared button bar. Only after success does
 * it set popup OK/Cancel mode, the primary control, the title and the log entry.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Enm = prironor.Enum;

namespace prironor.Client.Activities.Views
{
    [Export("FrontDeskEditAttendanceView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FrontDeskEditAttendanceView : ViewDialogBase
    {
        public FrontDeskEditAttendanceView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A missing or mistyped payload fails here before the control is touched.
            var viewDataT = viewDataParm as ViewDataTDto<FrontDeskAttendanceDto>;
            if (viewDataT == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucMain.Initialize(viewDataT, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucMain);

            Text = "Attendance";
            // The open event is logged under FrontDeskBrowse using the title set just above.
            LogOpenCloseEvent(Enm.EventLogArea.FrontDeskBrowse, Text);
            return result;
        }

    }
}
