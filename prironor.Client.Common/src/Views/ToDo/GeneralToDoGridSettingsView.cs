using prironor.Client.Common.UserControls.ToDo;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.Views.ToDo
{
    /// <summary>
    /// GeneralToDoGridSettingsView
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), Export("GeneralToDoGridSettingsView", typeof(System.Windows.Forms.Form))]
    public partial class GeneralToDoGridSettingsView : ViewDialogBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralToDoGridSettingsView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);

        }

        /// <summary>
        /// Initialize
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            //----------------------------------------------------------
            if (!(viewDataParm is ViewDataToDoGridPreferenceDto vd))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // An error from the user control is returned at once, before it is made primary or the
            // dialog mode is set.
            var result = ucSettings.Initialize(vd, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            //----------------------------------------------------------
            SetPrimaryUserControl(ucSettings);

            SetOkCancelMode(OkCancelMode.PopupDialog);
            Text = "ToDo List Settings";

            LogOpenCloseEvent(EventLogArea.mtToDo, Text);

            // This returns the user control's own result rather than a new Ok, so whatever
            // non-error result it produced reaches the caller.
            return result;
        }
    }
}
