/*
 * Dialog for adding one email recipient. InitializeForm passes the recipient view data and the
 * dialog's MainButtonBar to the embedded AddRecipientUserControl, then makes that control primary,
 * switches OK/Cancel to popup mode and logs the open. An error from the control stops setup before
 * those steps.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Email
{
    [Export("AddRecipientView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddRecipientView : ViewDialogBase
    {
        public AddRecipientView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewData = viewDataParm as ViewDataTDto<EmailRecipientDto>;
            // A null argument, or view data of any other type, becomes an invalid-argument error
            // here.
            if (viewData is null) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var result = ucAddRecipient.Initialize(MainButtonBar, viewData ); // Order of parm is important.
            if (result.IsError) return result;

            SetPrimaryUserControl( ucAddRecipient );
            // Sets the dialog's OK/Cancel buttons to PopupDialog mode.
            SetOkCancelMode( OkCancelMode.PopupDialog );

            // Log open event.
            LogOpenCloseEvent( prironor.Enum.EventLogArea.ServerProcess, Text );

            // Returns the user control's own result rather than a new Ok.
            return result;
        }
    }
}
