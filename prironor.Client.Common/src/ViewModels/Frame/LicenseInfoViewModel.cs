using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class LicenseInfoViewModel : MtViewModelBase
    {

        public LicenseInfoViewModel(VmServicePkg svcPkg, LicenseDto licenseDto) : base(svcPkg)
        {
            LicenseInfo = licenseDto;
            // Only admins see the reset. This is decided once, at construction.
            IsResetVisible = DataSvc.CurrentUserIsAdmin;
        }

        public LicenseDto LicenseInfo { get; }
        public string DbName => DataSvc.CurrentDatabaseProfileName;
        public string DbFolderName => DataSvc.CurrentDatabaseFolderName;
        public string CurrentUser => DataSvc.CurrentUserName;
        public string CopyrightInfo => ApplicationService.CopyrightStatement;
        public string LicenseNumber { get; private set; }
        public string ExpiryDate { get; private set; }
        public string LicenseStatus { get; private set; }
        public bool IsResetVisible { get; }

        protected override IResult OnInitialize(object[] args)
        {
            // The license key is held as a SecureString and becomes plain text here for display.
            LicenseNumber = SecureStringService.ConvertSecureStringToString(LicenseInfo.LicenseKey);

            // The state the licence check computed, by its value: several names of
            // LicenseStatusEnum share one (None, InvalidLicense and Expirable are the unregistered
            // state the notice tells of), so the enum's own name is not shown.
            LicenseStatus = LicenseInfo.CurrentStatus switch
            {
                LicenseStatusEnum.Valid => "Valid",
                LicenseStatusEnum.Invalid => "Invalid",
                LicenseStatusEnum.Rejected => "Rejected",
                LicenseStatusEnum.Expired => "Expired",
                LicenseStatusEnum.Expiring => "Expiring",
                LicenseStatusEnum.Legacy => "Legacy",
                LicenseStatusEnum.WrongVersion => "Wrong Version",
                LicenseStatusEnum.Grace => "Grace",
                LicenseStatusEnum.Lifetime => "Lifetime",
                _ => "Unregistered"
            };

            // Lifetime and an unregistered copy show no date and Legacy shows a label. Other
            // statuses show the expiry in the culture's short date format, or nothing when no
            // expiry is set.
            switch (LicenseInfo.CurrentStatus)
            {
                case LicenseStatusEnum.Lifetime:
                case LicenseStatusEnum.None:
                    ExpiryDate = string.Empty;
                    break;
                case LicenseStatusEnum.Legacy:
                    ExpiryDate = "(Legacy)";
                    break;
                default:
                    ExpiryDate = LicenseInfo.ExpireDate == null ? string.Empty : LicenseInfo.ExpireDate.Value.ToString("d");
                    break;
            }
            return new Ok();
        }

        public void ResetLicense()
        {
            if (!InputSvc.ResetLicense()) return;

            // The license is cleared in memory and its preference blanked before the restart. The
            // restart message is sent even if saving the preference failed.
            LicenseInfo.Clear();

            var pref = DataSvc.GetPreference(Preference.LicenseKeyWasSet);
            pref.PreferenceValue = string.Empty;
            var result = DataSvc.SetPreference(pref);
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);

            Messenger.Default.Send(new ForceApplicationRestartMessage());
        }
    }
}
