/*
 * Shows a resizable dialog with an attendance-guest parent control above a child list control,
 * stacked in a one-column table with a separator between them. InitializeForm checks the view
 * data, prepares both controls, links them on ActivityGuestDto, then titles the form and logs its
 * opening.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Activity;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Activity
{
    [Export("ActivityAttendanceGuestsMaintView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendanceGuestsMaintView : ViewListMaintBase {
        public ActivityAttendanceGuestsMaintView()
        {
            InitializeComponent();
            // Replaces the SystemColors.Control back color set in the designer.
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            ViewDataAttendeeGuestMaintDto viewData = viewDataParm as ViewDataAttendeeGuestMaintDto;
            // A null argument or any other ViewDataDto type fails the same way, before any control
            // is touched.
            if (viewData == null) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError) {
                return result;
            }

            SetPrimaryUserControl(ucChild);
            result = ucParent.Initialize(viewData);
            if (result.IsError) {
                return result;
            }

            // Runs only after both controls initialized, since each failure above returns at once.
            result = ListMaintHelper.LinkParentAndChild<ActivityGuestDto>(ucParent, ucChild, true);
            if (result.IsError) {
                return result;
            }

            Text = ucParent.WindowTitle;
            LogOpenCloseEvent(EventLogArea.Member, Text);
            return new Ok();
        }
    }
}
