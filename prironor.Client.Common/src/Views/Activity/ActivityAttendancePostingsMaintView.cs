/*
 * Shows a resizable dialog with an attendance-postings parent control in the top row and its child
 * list control in the bottom row. InitializeForm validates the view data, initializes the child
 * with the form's main button bar, makes it the primary control, initializes the parent, links
 * both on ActivityPostingDto and logs the opening.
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

namespace prironor.Client.Common.Views.Activity {
    [Export("ActivityAttendancePostingsMaintView", typeof (Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendancePostingsMaintView : ViewListMaintBase {
        public ActivityAttendancePostingsMaintView() {
            InitializeComponent();
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            var viewData = viewDataParm as ViewDataAttendeePostingsMaintDto;
            if (viewData == null) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Each step returns its error result unchanged, so later steps never run after a
            // failure.
            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError) {
                return result;
            }

            SetPrimaryUserControl(ucChild);
            result = ucParent.Initialize(viewData);
            if (result.IsError) {
                return result;
            }

            result = ListMaintHelper.LinkParentAndChild<ActivityPostingDto>(ucParent, ucChild, true);
            if (result.IsError) {
                return result;
            }

            // The designer gives this property a placeholder, so the title is read only after the
            // parent is initialized.
            Text = ucParent.WindowTitle;
            LogOpenCloseEvent(EventLogArea.Member, Text);
            return new Ok();
        }
    }
}
