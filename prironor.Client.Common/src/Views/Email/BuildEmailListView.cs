using prironor.Client.Common.UserControls.Email;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.Views.Email
{
    /// <summary>
    /// Displays the email list builder in order to appoint mail recipients.
    /// </summary>
    [Export("BuildEmailListView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class BuildEmailListView : ViewDialogBase
    {

        #region Construction

        /// <summary>
        /// Dialog for building an email recipient list. It needs an EmailListSettingsDto wrapped in
        /// ViewDataTDto.
        /// </summary>
        public BuildEmailListView() 
		{
			InitializeComponent();

			ControlModService.SetFixedDialogView(this);
		}

        #endregion Construction

        #region Protected

        /// <summary>Called by ViewBase during initialize process.</summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Check for valid parameter type
            var vdPms = viewDataParm as ViewDataTDto<EmailListSettingsDto>;

            // Any other view data type is rejected before the user control is touched.
            if (vdPms == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The PopupDialog mode is set before the user control receives MainButtonBar.
            SetOkCancelMode(OkCancelMode.PopupDialog);

            var result = ucBuildEmailList.Initialize(vdPms, MainButtonBar);

            if (result.IsError)
            {
                return result;
            }

            // Set primary user control for grid export
            SetPrimaryUserControl(ucBuildEmailList);

            // Set view text.
            Text = MenuTextEnum.EmailBuildList.Text;

            // Logged under the Members area, not Email.
            LogOpenCloseEvent(EventLogArea.Members, Text);

            return result;
        }

        #endregion Protected
    }
}
