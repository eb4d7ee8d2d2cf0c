/*
 * Shows a notice when no seats are available, and ends at once with an OK result when they are.
 * The control's close-request and title events are subscribed before it is initialized, so any
 * title change raised during initialization reaches the caption. When seats are full, the
 * control's buttons become the form's cancel and accept buttons. The control later closes the view
 * through a close request that carries the dialog result.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Services;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Results;
using prironor.Client.Common.ViewModels.Frame;

namespace prironor.Client.Common.Views.Frame
{
    [Export("SeatsNoticeView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SeatsNoticeView : ViewBase
    {
        #region Construction

        public SeatsNoticeView()
        {
            InitializeComponent();

            ControlModService.SetResizableDialogView(this);

            SaveWindowStateOnClose = false;
        }

        #endregion Construction

        #region Protected

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // register for button click events
            ucSeatNotice.OnRequestFormClose += HandleUcCloseRequest;
            ucSeatNotice.TitleTextChanged += TitleTextChanged;

            var result = ucSeatNotice.Initialize();

            if (result.IsError)
            {
                return result;
            }

            // don't display UC if seats are not full
            if (ucSeatNotice.Availability == SeatsNoticeViewModel.SeatAvailability.Available)
            {
                // Available seats count as success: the dialog result is OK, while returning
                // Cancel skips the remaining setup.
                DialogResult = DialogResult.OK;
                return new Cancel("");
            }

            CancelButton = ucSeatNotice.GetCancelButton();
            AcceptButton = ucSeatNotice.GetAcceptButton();

            LogOpenCloseEvent(EventLogArea.Frame, Text);

            return new Ok();
        }

        /// <summary>
        /// Called whenever the UserControl title text is changed.  Updates the View title text accordingly.
        /// </summary>
        private void TitleTextChanged(string newTitleText)
        {
            Text = newTitleText;
        }

        #endregion Protected

        #region Private

        private void HandleUcCloseRequest(object sender, DialogResultEventArgs e)
        {
            // The result chosen by the control becomes the form's result before the view is closed
            // by name.
            DialogResult = e.Value;
            ViewSvc.CloseView(Name);
        }

        #endregion Private
    }
}
