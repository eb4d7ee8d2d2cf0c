/*
 * Provides a fixed-size popup dialog that hosts ActivityAttendanceQuickEditUserControl. MEF
 * exports it as a Form under its class name with NonShared creation, so each import gets a new
 * instance. The constructor builds the designer layout and applies fixed-dialog styling.
 * InitializeForm then checks the payload, initializes the control with the shared button bar and
 * only then configures, titles and logs the dialog.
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
using Telerik.WinControls.UI;

namespace prironor.Client.Activities.Views
{
    [Export("ActivityAttendanceQuickEditView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendanceQuickEditView : ViewDialogBase
    {
        public ActivityAttendanceQuickEditView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Any other payload type, or null, makes the as-cast yield null, and the dialog
            // reports an invalid argument instead of opening.
            var viewDataT = viewDataParm as ViewDataTDto<ActivityAttendanceQuickEditDto>;
            if (viewDataT == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucSettings.Initialize(MainButtonBar, viewDataT);
            if (result.IsError)
            {
                return result;
            }

            SetPrimaryUserControl(ucSettings);
            SetOkCancelMode(OkCancelMode.PopupDialog);

            // The title is set first because LogOpenCloseEvent records Text.
            Text = "Quick Edit Attendees";
            LogOpenCloseEvent(Enum.EventLogArea.Browse, Text);

            return result;
        }
    }
}
