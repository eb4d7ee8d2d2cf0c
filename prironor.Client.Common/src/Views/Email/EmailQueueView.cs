/*
 * Resizable window hosting the email queue user control. InitializeForm initializes that control
 * first, and only on success wires Escape to the Close button, sets the title from MenuTextEnum
 * and logs the open.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Email
{
    [Export("EmailQueueView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmailQueueView : ViewBase
    {
        public EmailQueueView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            IResult result = ucQueue.Initialize();
            if (result.IsError)
            {
                return result;
            }

            // Makes the Escape key act on btnClose.
            CancelButton = btnClose;
            Text = MenuTextEnum.EmailQueue.Text;

            // Log open event
            LogOpenCloseEvent(EventLogArea.ServerProcess, Text);

            // Any non-error result from the user control is dropped, so callers get a fresh Ok
            // here.
            return new Ok();
        }
    }
}
