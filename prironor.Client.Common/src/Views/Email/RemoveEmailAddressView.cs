using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Email;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Email
{
    /// <summary>
    /// Displays form UI provided by the uc - RemoveEmailAddressUserControl.
    /// </summary>
    [Export("RemoveEmailAddressView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class RemoveEmailAddressView : ViewDialogBase
    {
        #region Construction

        /// <summary>
        /// Removes email addresses. It takes no view data, so viewDataParm is ignored.
        /// </summary>
        public RemoveEmailAddressView() 
		{
			InitializeComponent();

			ControlModService.SetFixedDialogView(this);
		}

        #endregion Construction

        #region Protected

        /// <summary>Called by ViewBase during initialize process.</summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The PopupPersistDialog mode is set before the user control receives MainButtonBar.
            SetOkCancelMode(OkCancelMode.PopupPersistDialog);

            var result = ucRemoveAddress.Initialize(MainButtonBar);

            if (result.IsError)
            {
                return result;
            }

            // Set primary user control for grid export
            SetPrimaryUserControl(ucRemoveAddress);

            // Set view text.
            Text = MenuTextEnum.EmailRemoveAddress.Text;

            // Logged under the Members area even though this is an email dialog.
            LogOpenCloseEvent(EventLogArea.Members, Text);

            return result;
        }

        #endregion Protected
    }
}
