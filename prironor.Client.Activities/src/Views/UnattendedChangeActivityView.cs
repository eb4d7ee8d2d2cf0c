/*
 * Provides a resizable dialog in which the user picks an ActivityDto through
 * UnattendedChangeActivityUserControl. The caller passes a ViewDataChooseRecordDto<ActivityDto>.
 * The dialog keeps it in a field and hands it, with the button bar, to the control. After the
 * control initializes, the save button is relabelled and OK/Cancel handling is turned off, so the
 * choice is made through that button.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Services;
using Enm = prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.Views
{
    [Export("UnattendedChangeActivityView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class UnattendedChangeActivityView : ViewDialogBase
    {
        /// <summary>
        /// Holds the choose-record payload from InitializeForm. In the code here it is only read
        /// when passed to the control.
        /// </summary>
        private ViewDataChooseRecordDto<ActivityDto> _viewData;
        public UnattendedChangeActivityView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewData = viewDataParm as ViewDataChooseRecordDto<ActivityDto>;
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

            // The save button is relabelled "Use" because it confirms a selection, not a save.
            MainButtonBar.SaveButton.Text = @"Use";
            SetPrimaryUserControl(ucMain);
            SetOkCancelMode(OkCancelMode.None);

            Text = @"Change Activity";
            LogOpenCloseEvent(Enm.EventLogArea.FrontDeskBrowse, Text);
            // A fresh Ok is returned, so any non-error result from the control is not passed on.
            return new Ok();
        }

    }
}
