/*
 * Shows a parent/child list-maintenance dialog for the columns of one view. The two stacked
 * controls are laid out in a table and linked through ListMaintHelper. The child control is set up
 * first, with the button bar and the workspace type read from the ViewDto. The parent control is
 * then set up with the full view data, and the two are linked by column-data type. The parent
 * supplies the window title, and the workspace type picks which event-log area records the
 * open/close.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Workspace {

    [Export("ViewColumnsView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ViewColumnsView : ViewListMaintBase {

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// ----------------------------------------------------------------------------------
        public ViewColumnsView() {
            InitializeComponent();
            // Replaces the designer's SystemColors.Control background with the shared form
            // background colour.
            this.mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Initialize the form.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="eventArgs">Event args.</param>
        /// <param name="viewDataParm">View data DTO.</param>
        /// <returns>A Result object.</returns>
        /// ----------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            // Only view data that wraps a ViewDto is accepted; anything else returns an
            // invalid-argument result.
            ViewDataTDto<ViewDto> viewDataViewDto = viewDataParm as ViewDataTDto<ViewDto>;
            if (viewDataViewDto == null) {
                return new prironor.Shared.Results.AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            // An unrecognised WorkspaceTypeId becomes WorkspaceTypeEnum.Unknown instead of
            // failing. The view is still initialized, but its open/close is not logged below.
            WorkspaceTypeEnum workspaceType = EnumHelper.GetEnumById<WorkspaceTypeEnum>(viewDataViewDto.Value.WorkspaceTypeId, WorkspaceTypeEnum.Unknown);

            // The child control gets the button bar and workspace type and becomes the primary
            // control before the parent is initialized or linked.
            IResult result = this.ucChild.Initialize(this.MainButtonBar, workspaceType);
            if (result.IsError) {
                return result;
            }
            this.SetPrimaryUserControl(this.ucChild);

            result = this.ucParent.Initialize(viewDataViewDto);
            if (result.IsError) {
                return result;
            }
            // Links the parent control and the child control over ViewColumnDataDto items. Any
            // error from the link stops initialization.
            result = this.ListMaintHelper.LinkParentAndChild<ViewColumnDataDto>(this.ucParent, this.ucChild, true);
            if (result.IsError) {
                return result;
            }
            // The title is read from the parent only after its Initialize, replacing the designer
            // placeholder.
            this.Text = this.ucParent.WindowTitle;
            // Views log under Workspace, GroupBatchPostings under GroupBatchPostings and Reports
            // under Reports. Any other type writes no open/close entry.
            switch(workspaceType) {
                case WorkspaceTypeEnum.Views:
                    LogOpenCloseEvent(EventLogArea.Workspace, this.Text);
                    break;
                case WorkspaceTypeEnum.GroupBatchPostings:
                    LogOpenCloseEvent(EventLogArea.GroupBatchPostings, this.Text);
                    break;
                case WorkspaceTypeEnum.Reports:
                    LogOpenCloseEvent(EventLogArea.Reports, this.Text);
                    break;
            }

            return new prironor.Shared.Results.Ok();
        }
    }
}
