/*
 * Maps the account statement report's stored settings to and from an AccountStatementMaintDto.
 * GetMaintDto builds a fresh DTO from each named setting and keeps it in MaintDto. UnloadMaintDto
 * writes the same nine names back from that instance, so it depends on GetMaintDto having run
 * first. Text settings go through value?.ToString(), so a null stays null. The three flags and the
 * date are cast directly and need a stored value of exactly that type.
 */
using System;

using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class AccountStatementViewModel : ReportSettingsViewModelBase
    {
        public AccountStatementViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        /// <summary>
        /// Replaced with a new instance on each GetMaintDto call; UnloadMaintDto reads whichever
        /// instance is current, including any edits made to it.
        /// </summary>
        public AccountStatementMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new AccountStatementMaintDto();

            object value;

            value = GetSettingValueByObjectName("RemitTagLine");
            MaintDto.RemitTagLine = value?.ToString();

            value = GetSettingValueByObjectName("RemitReturnAddress");
            MaintDto.RemitReturnAddress = value?.ToString();
            
            value = GetSettingValueByObjectName("FreeformTop");
            MaintDto.FreeformTop = value?.ToString();

            value = GetSettingValueByObjectName("FreeformBottom");
            MaintDto.FreeformBottom = value?.ToString();

            value = GetSettingValueByObjectName("ShowBalanceForward");
            // Unboxing cast: a null or non-bool stored value throws here rather than reading as
            // false.
            MaintDto.ShowBalanceForward = (bool)value;

            value = GetSettingValueByObjectName("ShowFriendsFamily");
            MaintDto.ShowFriendsFamily = (bool)value;

            value = GetSettingValueByObjectName("ShowRemittance");
            MaintDto.ShowRemittance = (bool)value;

            value = GetSettingValueByObjectName("BalanceForwardDate");
            // Needs a boxed DateTime; unlike the text fields there is no null fallback, so a
            // missing date throws.
            MaintDto.BalanceForwardDate = (DateTime)value;

            value = GetSettingValueByObjectName("ReturnAddress");
            MaintDto.ReturnAddress = value?.ToString();

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // This is required since this setting is not visible if unchecked.
            if (!MaintDto.ShowBalanceForward)
            {
                // Any date that was loaded or edited is discarded, so an unchecked flag always
                // saves the fixed year-1900 value instead of a hidden stale date.
                MaintDto.BalanceForwardDate = new DateTime(1900, 1, 1);
            }

            // Writes use the same setting names that GetMaintDto reads, so a renamed setting must
            // change in both methods or it will not round-trip.
            UpdateSettingValueByObjectName("RemitTagLine", MaintDto.RemitTagLine);
            UpdateSettingValueByObjectName("RemitReturnAddress", MaintDto.RemitReturnAddress);
            UpdateSettingValueByObjectName("FreeformTop", MaintDto.FreeformTop);
            UpdateSettingValueByObjectName("FreeformBottom", MaintDto.FreeformBottom);
            UpdateSettingValueByObjectName("ShowBalanceForward", MaintDto.ShowBalanceForward);
            UpdateSettingValueByObjectName("ShowFriendsFamily", MaintDto.ShowFriendsFamily);
            UpdateSettingValueByObjectName("ShowRemittance", MaintDto.ShowRemittance);
            UpdateSettingValueByObjectName("BalanceForwardDate", MaintDto.BalanceForwardDate);
            UpdateSettingValueByObjectName("ReturnAddress", MaintDto.ReturnAddress);

            return new Shared.Results.Ok();
        }
    }
}
