/*
 * Shows a preview dialog for one view. It takes view data wrapping a ViewDto and hands it, with
 * the main button bar, to the single preview user control. That control becomes the primary
 * control. The dialog's own OK/Cancel buttons are turned off, the title is set to "Preview", and
 * the open is logged under data management.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Workspace {

    [Export("ViewPreviewView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ViewPreviewView : ViewDialogBase {
        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// ----------------------------------------------------------------------------------
        public ViewPreviewView() {
            InitializeComponent();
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
            // Anything other than view data wrapping a ViewDto is turned down with an
            // invalid-argument result.
            ViewDataTDto<ViewDto> viewDataViewDto = viewDataParm as ViewDataTDto<ViewDto>;
            if (viewDataViewDto == null) {
                return new prironor.Shared.Results.AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            // Initialization stops at the preview control's first error, before it is made primary
            // or the title is set.
            IResult result = this.ucPreview.Initialize(viewDataViewDto, this.MainButtonBar);
            if (result.IsError) {
                return result;
            }
            this.SetPrimaryUserControl(this.ucPreview);
            this.SetOkCancelMode(ViewDialogBase.OkCancelMode.None);
            // The title is fixed here because the designer leaves it empty. It is also the name
            // passed to the log call.
            this.Text = "Preview";
            LogOpenCloseEvent(prironor.Enum.EventLogArea.DataMgt, this.Text);
            return new prironor.Shared.Results.Ok();
        }
    }
}
