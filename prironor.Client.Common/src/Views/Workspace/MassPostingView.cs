/*
 * Shows a fixed-size dialog that hosts a single mass-posting user control. The posting data
 * arrives as a ViewDataMassPostingDto, and the dialog's main button bar is handed to that control.
 * The window title depends on the workspace type in that DTO. That title is also the name written
 * to the workspace open/close log.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Workspace {

    [Export("MassPostingView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MassPostingView : ViewDialogBase {

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// ----------------------------------------------------------------------------------
        public MassPostingView() {
            InitializeComponent();
            // Uses the fixed-dialog settings, which match the FixedDialog border style set in the
            // designer.
            ControlModService.SetFixedDialogView(this);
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
        protected override IResult InitializeForm(object sender, System.EventArgs eventArgs, ViewDataDto viewDataParm) {
            // Any other kind of view data, or none, is turned down with an invalid-argument result
            // before anything is initialized.
            ViewDataMassPostingDto viewDataMassPostingDto = viewDataParm as ViewDataMassPostingDto;
            if (viewDataMassPostingDto == null) {
                return new prironor.Shared.Results.AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // The dialog's own OK/Cancel buttons are turned off. The main control gets the button
            // bar in the next call instead.
            this.SetOkCancelMode(ViewDialogBase.OkCancelMode.None);

            //Initialize the main User Control
            IResult result = this.ucMain.Initialize(viewDataMassPostingDto, this.MainButtonBar);
            if (result.IsError) {
                return result;
            }
            // The control is made primary only after it has initialized without error.
            this.SetPrimaryUserControl(this.ucMain);


            // PostFrontDeskPayments gets the front-desk title. Every other workspace type falls
            // back to the bulk-postings title.
            if (viewDataMassPostingDto.WorkspaceType == WorkspaceTypeEnum.PostFrontDeskPayments) {
                this.Text = MenuTextEnum.AddFrontDeskPostings.Text;
            }
            else {
                this.Text = MenuTextEnum.AddBulkPostings.Text;
            }
            LogOpenCloseEvent(EventLogArea.Workspace, this.Text);

            // Returns the main control's own non-error result instead of a new Ok.
            return result;
        }
    }
}
