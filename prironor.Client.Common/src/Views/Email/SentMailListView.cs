/*
 * A sent-mail list form built from a parent user control and a child user control. InitializeForm
 * requires a ViewDataSentMailDto. It initializes the child with the button bar, then the parent
 * with the view data, and then links the two through ListMaintHelper. Each step's error result
 * stops setup and is returned. The window title is taken from the parent. The "Copy as New Email"
 * button closes the form with an OK result when the parent reports a successful reload.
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

    [Export("SentMailListView", typeof(Form))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class SentMailListView : ViewListMaintBase
    {

        #region FormLoad

        public SentMailListView() {
            InitializeComponent();
            this.mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        /// <summary>
        /// Initialize the View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        /// <param name="viewDataParm"></param>
        /// <returns></returns>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            if (!(viewDataParm is ViewDataSentMailDto viewData)) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // The copy button shows only when RecordId is 0. For example, RecordId 0 shows it and
            // RecordId 42 hides it.
            this.btnReloadEmail.Visible = (viewData.RecordId == 0);

            // The child is initialized and set as the primary control before the parent is
            // initialized.
            IResult dataStatus = this.ucChild.Initialize(this.MainButtonBar);

            if (dataStatus.IsError) {
                return dataStatus;
            }

            this.SetPrimaryUserControl(this.ucChild);

            dataStatus = this.ucParent.Initialize(viewData);

            if (dataStatus.IsError) {
                return dataStatus;
            }

            // This always needs to be after UCParent and UCChild are initialized.
            dataStatus = base.ListMaintHelper.LinkParentAndChild<SentMailListDto>(this.ucParent, this.ucChild, refreshRow: true);

            if (dataStatus.IsError) {
                return dataStatus;
            }

            // The title is read only after the parent's Initialize has run, and it replaces the
            // empty text set in the designer.
            this.Text = this.ucParent.WindowTitle;
            this.SetupButtons();
            this.LogOpenCloseEvent(EventLogArea.Navigation, this.Text);

            // A new Ok is returned once every step has passed, rather than the last status.
            return new Ok();
        }

        private void SetupButtons() {

            this.btnReloadEmail.Click +=(b,e) => {

                // When ReloadMessage returns false the form stays open. When it returns true the
                // form closes with DialogResult.OK, which lets the caller tell a reload apart from
                // a cancel.
                if (this.ucParent.ReloadMessage()) {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };

            this.btnReloadEmail.ToolTipText = "Copy the subject, body, and attachment list to a new email.";

        }


        #endregion
    }
}
