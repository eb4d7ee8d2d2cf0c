/*
 * Hosts the sent-mail grid settings control in a fixed-size dialog that the composition container
 * creates by name, as a new instance per request. Initialization rejects any view data that is not
 * a sent-mail grid preference object. It hands the data and the shared button bar to the control,
 * then makes the control the primary one, sets the title and logs the opening.
 */
using prironor.Client.Common.UserControls.Email;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;

namespace prironor.Client.Common.Views.Email
{
    /// <summary>
    /// Displays the sent mail grid preferences work area.
    /// </summary>
    [Export("SentMailGridSettingsView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class SentMailGridSettingsView : ViewDialogBase
    {
        #region Construction

        /// <summary>Constructor</summary>
        public SentMailGridSettingsView() 
		{
			InitializeComponent();

            ControlModService.SetFixedDialogView(this);
		}

        #endregion Construction

        #region Protected

        /// <summary>Called by ViewBase during initialize process.</summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The type check only guards entry; the control still receives the data as the untyped
            // base object.
            if (!(viewDataParm is ViewDataSentMailGridPreferenceDto))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucSettings.Initialize(viewDataParm, MainButtonBar);

            if (result.IsError)
            {
                return result;
            }

            // Set primary uc for grid export
            SetPrimaryUserControl(ucSettings);

            SetOkCancelMode(OkCancelMode.PopupDialog);

            // Set view text.
            Text = "Sent Mail List Settings";

            LogOpenCloseEvent(EventLogArea.Email, Text);

            // The control's own result is returned, so any non-error outcome it produces reaches
            // the caller unchanged.
            return result;
        }

        #endregion Protected
    }
}
