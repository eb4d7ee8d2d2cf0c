/*
 * Maintains the columns of one user-defined report in a resizable parent/child list dialog.
 * InitializeForm needs a ViewDataTDto of UserReportDto. It sets up the child control with the
 * button bar and view data and makes it primary. It then sets up the parent control and links the
 * two over UserReportColumnDto rows. Each failing step returns its result unchanged and stops the
 * rest. The window takes the parent's title, and the open event is logged under an area chosen by
 * the report's workspace type.
 */
using System;
using prironor.Client.Reports.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.Views
{
    [System.ComponentModel.Composition.Export("UdfReportColumnsView",
        typeof(System.Windows.Forms.Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(
        System.ComponentModel.Composition.CreationPolicy.NonShared)]
    // ReSharper disable once InconsistentNaming
    public partial class UdfColumnsView : ViewListMaintBase
    {
        public UdfColumnsView()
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
                // Any other view data type returns an invalid-argument error before either user
                // control is set up.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var resultInit = ucChild.Initialize(MainButtonBar, viewData);
            if (resultInit.IsError)
            {
                return resultInit;
            }

            SetPrimaryUserControl(ucChild);

            // The parent's Initialize takes an object array, so the view data is passed as its
            // single element.
            var args = new object[1];
            args[0] = viewData;

            resultInit = ucParent.Initialize(args);
            if (resultInit.IsError)
            {
                return resultInit;
            }

            // Setup link between parent-child
            resultInit = ListMaintHelper.LinkParentAndChild<Shared.DTOs.Reports.UserReportColumnDto>(ucParent, ucChild, true);
            if (resultInit.IsError)
            {
                return resultInit;
            }

            // Read after the parent has been initialized and linked.
            Text = ucParent.WindowTitle;

            // Only Itinerary, CallList and Project workspace types are logged; any other value
            // logs nothing, as there is no default case.
            switch (viewData.Value.WorkspaceTypeId)
            {
                case (int)WorkspaceTypeEnum.Itinerary:
                    LogOpenCloseEvent(EventLogArea.Itinerary, Text);
                    break;
                case (int)WorkspaceTypeEnum.CallList:
                    LogOpenCloseEvent(EventLogArea.CallList, Text);
                    break;
                case (int)WorkspaceTypeEnum.Project:
                    LogOpenCloseEvent(EventLogArea.Project, Text);
                    break;
            }

            return new Ok();
        }
    }
}
