/*
 * Previews one user-defined report in a resizable popup dialog. InitializeForm needs a
 * ViewDataTDto of UserReportDto and passes it with the button bar to the single user control,
 * which becomes primary. The form then switches to popup OK/Cancel mode, sets a fixed "Preview"
 * title and logs the open event under Reports.
 */
using System;
using prironor.Client.Reports.UserControls;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.Views
{
    [System.ComponentModel.Composition.Export("UdfReportPreviewView",
        typeof(System.Windows.Forms.Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(
        System.ComponentModel.Composition.CreationPolicy.NonShared)]
    // ReSharper disable once InconsistentNaming
    public partial class UdfReportPreviewView : ViewDialogBase
    {
        public UdfReportPreviewView()
        {
            InitializeComponent();

            // Enable the resize cursor around the edges/corners
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs,
            ViewDataDto viewDataParm)
        {
            // Initialize usercontrols
            if (!(viewDataParm is ViewDataTDto<Shared.DTOs.Reports.UserReportDto> viewData))
            {
                // A view data object of any other type returns an invalid-argument error and
                // leaves the user control uninitialized.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The control receives both the report data and the button bar, so it can work with
            // the dialog's buttons.
            var resultInit = ucMain.Initialize( viewData, MainButtonBar);
            if (resultInit.IsError)
            {
                return resultInit;
            }

            SetPrimaryUserControl(ucMain);

            SetOkCancelMode(OkCancelMode.PopupDialog);

            Text = @"Preview";

            // Logs "Preview" as the window text, since the title is set just before.
            LogOpenCloseEvent(Enum.EventLogArea.Reports, Text);

            return new Ok();
        }
    }
}
