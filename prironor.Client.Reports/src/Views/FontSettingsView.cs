/*
 * Shows a fixed-size popup dialog for font settings, exported under the contract name
 * "FontSettingsView" with a new instance for each import. InitializeForm checks the view data type
 * and hands that data, together with the button bar, to the embedded user control, which does the
 * editing.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.Views
{
    [Export("FontSettingsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FontSettingsView : ViewDialogBase
    {
        #region Construction and Destruction

        public FontSettingsView()
        {
            // Builds ucMain and the button bar layout first, so the dialog setup below acts on the
            // finished form.
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);
        }

        #endregion Construction and Destruction

        #region Public Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Any other view data type, null included, fails with an invalid-argument error before
            // the control is touched.
            if (!(viewDataParm is ViewDataTDto<FontSettingDto> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);

            var initResult = ucMain.Initialize(viewData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }

            SetPrimaryUserControl(ucMain);

            Text = $"Font Settings";

            // Runs after Text is set, so the log entry carries the dialog title.
            LogOpenCloseEvent(prironor.Enum.EventLogArea.UserReports, Text);

            // Passes on the control's own result rather than a new Ok.
            return initResult;
        }

        #endregion Public Methods
    }
}
