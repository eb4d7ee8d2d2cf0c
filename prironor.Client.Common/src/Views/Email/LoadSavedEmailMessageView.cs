/*
 * A dialog for choosing a saved email message. InitializeForm accepts only a
 * ViewDataTDto<EmailSavedMessageDto> and passes that data, the main button bar and the delete and
 * load-HTML buttons to the embedded load-message user control. Only when that control reports no
 * error does the form make it the primary control, switch to popup OK/Cancel mode, set the button
 * images and tooltips, and log the open event.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.Views.Email {
    [Export("LoadSavedEmailMessageView", typeof(Form))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class LoadSavedEmailMessageView : ViewDialogBase {

        #region FormLoad

        public LoadSavedEmailMessageView() {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
            // Relabels the designer's save button so the dialog's confirm action reads "Use".
            this.MainButtonBar.SaveButton.Text = "Use";
        }


        /// <summary>
        /// Initialize the View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        /// <param name="viewDataParm"></param>
        /// <returns></returns>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            // Null or any other view data type fails the pattern match, so initialization ends
            // with an invalid-argument error before any control is set up.
            if (!(viewDataParm is ViewDataTDto<EmailSavedMessageDto> viewData)) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            IResult dataStatus = this.ucLoadMessage.Initialize(viewData, this.MainButtonBar, this.btnDeleteMessage, this.btnLoadHtmlMessage);

            // An error from the user control is returned unchanged, and the rest of the setup is
            // skipped.
            if (dataStatus.IsError) {
                return dataStatus;
            }

            this.SetPrimaryUserControl(this.ucLoadMessage);
            this.SetOkCancelMode(OkCancelMode.PopupDialog);
            this.SetupButtons();
            this.LogOpenCloseEvent(EventLogArea.Navigation, this.Text);

            // Returns the user control's own status, so a non-error result reaches the caller as
            // the control produced it.
            return dataStatus;
        }

        private void SetupButtons() {

            // Images from the shared resources replace the ones the designer loaded.
            this.btnDeleteMessage.Image = prironor.Resources.Images.ButtonDelete24;
            this.btnDeleteMessage.ToolTipText = "Delete";

            this.btnLoadHtmlMessage.Image = prironor.Resources.Images.ButtonLoadHtmlEmail24;
            this.btnLoadHtmlMessage.ToolTipText = "Load an HTML document.";

        }


        #endregion
    }
}
