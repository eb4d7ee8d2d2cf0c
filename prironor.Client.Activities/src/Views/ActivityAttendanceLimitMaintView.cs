/*
 * Popup dialog that edits one ActivityStatusAttendanceLimitDto carried in its view data. Its
 * export contract name and NonShared policy give a new instance for each request. InitializeForm
 * passes the view data and the button bar to the editing control and, only when that succeeds,
 * sets popup OK/Cancel mode and the title.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Activities.Views
{
    [Export("ActivityAttendanceLimitMaintView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendanceLimitMaintView : ViewDialogBase
    {
        public ActivityAttendanceLimitMaintView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewDataT = viewDataParm as ViewDataTDto<ActivityStatusAttendanceLimitDto>;
            // The view data must carry an ActivityStatusAttendanceLimitDto; any other type or null
            // stops here with an invalid-argument error and the editor is never set up.
            if (viewDataT == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // An error from the editor returns here unchanged, so a failed editor never becomes
            // the primary control and never gets OK/Cancel mode.
            var result = ucEditControl.Initialize(viewDataT, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucEditControl);

            // Text must be set first, since LogOpenCloseEvent is given it.
            Text = "Attendance Limit";
            LogOpenCloseEvent(Enum.EventLogArea.Dialog, Text);
            return result;
        }

    }
}
