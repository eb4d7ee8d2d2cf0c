/*
 * Works out the license status and whether a new member may be added. CheckLicenseAndShowNotice
 * runs a chain of checks on the MEF-exported LicenseDto, and each failing check writes its status
 * onto it. Only a license that passes every check gets its status from the checksum and the days
 * remaining. AllowNewMember and IsValidLicenseApplied read the CurrentStatus held by the exported
 * LicenseDto rather than running the checks again; AllowNewMember also uses the database member
 * count when the license is unusable. Blocking outcomes send a LicenseNoticeMessage.
 */
using System;
using System.ComponentModel.Composition;
using System.Text.RegularExpressions;
using prironor.Common;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;

namespace prironor.Client.Common.Services
{
    [Export(typeof(ILicenseHelperService))]
    public class LicenseHelperService : MtServiceBase, ILicenseHelperService
    {
        private readonly IClauseService _clauseSvc;

        [ImportingConstructor]
        public LicenseHelperService(IClauseService clauseSvc, IDataService dataSvc)
        {
            _clauseSvc = clauseSvc;
            DataSvc = dataSvc;
        }

        private IDataService DataSvc { get; }

        /// <summary>
        /// Recomputed on every read from the DTO's stored status and expiry date; no checks run.
        /// </summary>
        public bool IsValidLicenseApplied => GetIsLicenseValid();

        /// <summary>
        /// Returns false and sends a notice when the license state forbids a new member. Unlicensed
        /// states still allow members until the stored member count reaches the limit.
        /// </summary>
        public bool AllowNewMember()
        {
            var result = true; 
            var shouldShowNotice = false;
            var licenseDto = GetActiveLicense();

            // A missing expiry date overrides any stored status and is written back to the DTO as
            // InvalidLicense.
            if (licenseDto.ExpireDate == null)
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.InvalidLicense;
            }

            switch (licenseDto.CurrentStatus)
            {
                case LicenseStatusEnum.InvalidOffset:
                case LicenseStatusEnum.Expired:
                    shouldShowNotice = true;
                    result = false;
                    break;

                // These three statuses mean no usable license, but members are still allowed below
                // the unregistered-record limit.
                case LicenseStatusEnum.InvalidLicense:
                case LicenseStatusEnum.ItemNotAvailable:
                case LicenseStatusEnum.WrongLicenseType:

                    var membershipCount = IsMaxRecordsReached();
                    if (membershipCount)
                    {
                        shouldShowNotice = true;
                        result = false;
                    }
                    break;

                // A license near its end allows members until its expiry date. Once that date has
                // passed, the DTO is marked Expired, which also blocks later calls.
                case LicenseStatusEnum.OffsetNearMaximum:

                    if (HasExpiryDatePassed(licenseDto))
                    {
                        licenseDto.CurrentStatus = LicenseStatusEnum.Expired;
                        result = false;
                        shouldShowNotice = true;
                    }

                    break;

                case LicenseStatusEnum.Blacklisted:
                    shouldShowNotice = true;
                    result = false;
                    break;

                case LicenseStatusEnum.Ok:
                    //allow new member
                    break;

                // Any status not listed above blocks and shows the notice.
                default:
                    shouldShowNotice = true;
                    result = false;
                    break;
            }

            if (shouldShowNotice)
            {
                Messenger.Default.Send<LicenseNoticeMessage>(new LicenseNoticeMessage(true));
            }

            return result;
        }


        /// <summary>
        /// Applies the license and checks for various conditions.
        /// </summary>
        public void CheckLicenseAndShowNotice()
        {
            // The checks run in order and stop at the first failure, so the status left on the DTO
            // comes from that check: an empty key is reported as InvalidLicense even if later
            // checks would also fail. When every check passes, ValidateChecksum sets the final
            // status.
            var licenseDto = GetActiveLicense();

            if (!CheckEmptyLicense(licenseDto)
                && !CheckLegacyLicense(licenseDto)
                && CheckOffset(licenseDto)
                && !CheckOnBlacklist(licenseDto)
                && CheckLicenseVersion(licenseDto, ApplicationService.IsProfessionalVersion))
            {
                ValidateChecksum(licenseDto);
            }

            // OffsetNearMaximum is not Ok, so a license within its last 30 days also raises the
            // notice.
            if (licenseDto.CurrentStatus != LicenseStatusEnum.Ok)
            {
                Messenger.Default.Send<LicenseNoticeMessage>(new LicenseNoticeMessage(true));
            }

            // The applied message is sent whatever the outcome and carries the DTO with its new
            // status.
            Messenger.Default.Send<LicenseAppliedMessage>(new LicenseAppliedMessage(licenseDto));
        }

        public LicenseDto GetActiveLicense()
        {
            return MefService.GetExportedValue<LicenseDto>();
        }


        /// <summary>
        /// Counts the expiry day itself as passed: expiring today gives 0 days, tomorrow gives 1. A
        /// missing date counts as not passed.
        /// </summary>
        private static bool HasExpiryDatePassed(LicenseDto licenseDto)
        {
            if (licenseDto.ExpireDate == null) { return false; }
            var timeSpan = licenseDto.ExpireDate.Value - DateTime.Today;

            return timeSpan.Days <= 0;
        }

        private bool IsMaxRecordsReached()
        {
            try
            {
                var result = DataSvc.Command(new GetCurrentMemberCountCommand());

                // A failed count command is read as limit not reached, so the member is allowed.
                if (result.IsError) { return false; }

                // The count arrives as an object and is parsed from its text. A parse failure, or
                // any other exception here, is rethrown as DataCommandException.
                var rowCount = int.Parse(result.OkReturnValue.ToString());

                // A count equal to the limit already counts as reached.
                return rowCount >= LicenseDto.MaxUnregisteredRecords;
            }
            catch (Exception e)
            {
                throw new DataCommandException("Error checking max record count.", e);
            }
        }

        /// <summary>
        /// Passes only when the key's type matches the required edition. A mismatch marks
        /// WrongLicenseType, NotApplicable marks InvalidOffset, and any other type fails without
        /// changing the status.
        /// </summary>
        private bool CheckLicenseVersion(LicenseDto licenseDto, bool needProfessional)
        {
            var passed = false;
            var licenseVersion = GetReader(licenseDto).GetVersionType();
            switch (licenseVersion)
            {
                case LicenseTypeEnum.Professional:
                    if (needProfessional)
                    {
                        passed = true;
                    }
                    else
                    {
                        licenseDto.CurrentStatus = LicenseStatusEnum.WrongLicenseType;
                    }

                    break;

                case LicenseTypeEnum.Standard:
                    if (!needProfessional)
                    {
                        passed = true;
                    }
                    else
                    {
                        licenseDto.CurrentStatus = LicenseStatusEnum.WrongLicenseType;
                    }

                    break;
                case LicenseTypeEnum.NotApplicable:
                    licenseDto.CurrentStatus = LicenseStatusEnum.InvalidOffset;
                    break;
            }

            return passed;
        }

        /// <returns>True if the license was empty or invalid.</returns>
        private static bool CheckEmptyLicense(LicenseDto licenseDto)
        {
            // The key, its contents and the expiry date must all be present.
            if ((licenseDto.LicenseKey == null) || (SecureStringService.IsEmpty(licenseDto.LicenseKey)) || (licenseDto.ExpireDate == null))
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.InvalidLicense;
                return true;
            }

            return false;
        }

        /// <returns>True if the license was invalid.</returns>
        private bool CheckLegacyLicense(LicenseDto licenseDto)
        {
            // Any lowercase a to z letter anywhere in the template-type preference marks the
            // license ItemNotAvailable; the match is case-sensitive.
            Regex regex = new Regex("[a-z]");
            var tt = DataSvc.GetPreference(Preference.TemplateType);

            if (regex.IsMatch(tt.PreferenceValue))
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.ItemNotAvailable;
                return true;
            }

            return false;
        }

        /// <returns>True if the license was blacklisted.</returns>
        private bool CheckOnBlacklist(LicenseDto licenseDto)
        {
            // The clause service decides; a true result from it is treated as blacklisted.
            if (_clauseSvc.CheckList())
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.Blacklisted;
                return true;
            }

            return false;
        }

        private bool CheckOffset(LicenseDto licenseDto)
        {
            // The required license type follows the running edition, the same flag that
            // CheckLicenseVersion receives.
            var licenseTypeToValidate = ApplicationService.IsProfessionalVersion ? LicenseTypeEnum.Professional : LicenseTypeEnum.Standard;

            var offsetPassed = GetReader(licenseDto).OffsetCheck(licenseDto.Licensee, licenseTypeToValidate);

            if (offsetPassed == false)
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.InvalidOffset;
            }

            return offsetPassed;
        }

        private void ValidateChecksum(LicenseDto licenseDto)
        {
            var checksumPassed = GetReader(licenseDto).ValidateChecksum();

            if (checksumPassed == false)
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.InvalidOffset;
                return;
            }

            // Zero days is tested before the range test, so it becomes Expired rather than
            // near-maximum.
            if (licenseDto.DaysRemaining == 0)
            {
                licenseDto.CurrentStatus = LicenseStatusEnum.Expired;
                return;
            }

            // 1 to 30 days remaining gives OffsetNearMaximum and 31 or more gives Ok; a negative
            // count also falls into OffsetNearMaximum.
            licenseDto.CurrentStatus = licenseDto.DaysRemaining <= 30 ? LicenseStatusEnum.OffsetNearMaximum : LicenseStatusEnum.Ok;
        }

        private Reader GetReader(LicenseDto licenseDto)
        {
            // A new reader is keyed for every check, so no reader state carries over from one
            // check to the next.
            var reader = new Reader();
            reader.SetKey(licenseDto.LicenseKey);
            return reader;
        }

        private bool GetIsLicenseValid()
        {
            var licenseDto = GetActiveLicense();

            var status = licenseDto.CurrentStatus;

            // Ok and OffsetNearMaximum are valid only while the expiry date hasn't passed; a null
            // expiry date does not fail this test.
            return (status == LicenseStatusEnum.Ok
                    || status == LicenseStatusEnum.OffsetNearMaximum)
                   && !HasExpiryDatePassed(licenseDto);
        }
    }
}
