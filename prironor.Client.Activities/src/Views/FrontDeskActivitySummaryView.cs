/*
 * Shows an activity summary dialog for an int taken from the view data, which is handed straight
 * to the front-desk summary control. Exported under a string contract with NonShared creation, so
 * each request gets its own form. Setup runs in a fixed order: check the view data, initialize the
 * control, then choose the popup OK/Cancel mode, title and log entry.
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
    [Export("FrontDeskActivitySummaryView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FrontDeskActivitySummaryView : ViewDialogBase
    {
        /// <summary>
        /// Fixed dialog, although its panel is anchored on all four sides.
        /// </summary>
        public FrontDeskActivitySummaryView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Expects an int in the view data; the control is never initialized with anything
            // else.
            var viewDataT = viewDataParm as ViewDataTDto<int>;
            if (viewDataT == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucMain.Initialize(viewDataT);
            // An error from the summary control returns at once, so the button mode, title and
            // open log are never set.
            if (result.IsError)
            {
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucMain);

            // The title is set before logging because the same text is passed as the logged name.
            Text = "Activity Summary";
            LogOpenCloseEvent(Enm.EventLogArea.FrontDeskBrowse, Text);

            return result;
        }

    }
}
