/*
 * Wraps the driver license scan user control in a fixed-size dialog with no standard OK/Cancel
 * mode. MEF exports it as a fresh instance per import. Setup needs view data that carries a
 * DriverLicenseDto, and it stops at the first error.
 */
using prironor.Client.Members.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Members.Views
{
    [Export("DriverLicenseScanView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DriverLicenseScanView : ViewDialogBase
    {
        public DriverLicenseScanView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, System.EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!(viewDataParm is ViewDataTDto<DriverLicenseDto> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            SetOkCancelMode(OkCancelMode.None);
            // The control receives the form's button bar along with the data. OK/Cancel mode is
            // already None before this call.
            var result = ucMain.Initialize(viewData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            SetPrimaryUserControl(ucMain);

            // The title is a fixed string, not a menu text entry as in the random-member view.
            Text = "Scan Driver License";
            LogOpenCloseEvent(EventLogArea.Member, Text);

            return result;
        }
    }
}
