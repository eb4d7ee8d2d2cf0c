/*
 * Shows the list of user-defined reports in a resizable parent/child list dialog. InitializeForm
 * sets up the child control with the button bar and makes it primary. It then sets up the parent
 * and links the two over UserReportDto rows. The window takes the parent's title, and the open
 * event is logged under Reports. Each failing step returns its result unchanged, so later steps,
 * including the log, do not run.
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
    [System.ComponentModel.Composition.Export("UdfReportListView",
        typeof(System.Windows.Forms.Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(
        System.ComponentModel.Composition.CreationPolicy.NonShared)]
    // ReSharper disable once InconsistentNaming
    public partial class UdfReportListView : ViewListMaintBase
    {
        public UdfReportListView()
        {
            InitializeComponent();

            // Enable the resize cursor around the edges/corners
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs,
            ViewDataDto viewDataParm)
        {
            // Initialize usercontrols
            var resultInit = ucChild.Initialize(MainButtonBar);
            // The child is set up first, so the parent is never initialized when this fails.
            if (resultInit.IsError)
            {
                return resultInit;
            }

            SetPrimaryUserControl(ucChild);

            resultInit = ucParent.Initialize();
            if (resultInit.IsError)
            {
                return resultInit;
            }

            // Setup link between parent-child
            resultInit = ListMaintHelper.LinkParentAndChild<Shared.DTOs.Reports.UserReportDto>(ucParent, ucChild, true);
            if (resultInit.IsError)
            {
                return resultInit;
            }

            // Overrides the designer's "User Defined Reports" with whatever title the parent
            // control holds after initialization.
            Text = ucParent.WindowTitle;

            // Logged with the final title, so this must stay after Text is set.
            LogOpenCloseEvent(EventLogArea.Reports, Text);

            return new Ok();
        }
    }
}
