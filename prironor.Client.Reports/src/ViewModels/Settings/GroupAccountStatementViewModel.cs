/*
 * Maps the group account statement settings to and from a GroupAccountStatementMaintDto held in
 * MaintDto. It uses nine setting names: four text fields, three flags, a date and a return
 * address. GetMaintDto creates the DTO and UnloadMaintDto writes from it, so the two must run in
 * that order. Text values pass through value?.ToString(), which leaves a null as null, while the
 * flags and the date are cast straight from the stored object.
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
    public class GroupAccountStatementViewModel : ReportSettingsViewModelBase
    {
        public GroupAccountStatementViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public GroupAccountStatementMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new GroupAccountStatementMaintDto();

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
            // Unboxing: a null or non-bool value throws here instead of defaulting.
            MaintDto.ShowBalanceForward = (bool)value;

            value = GetSettingValueByObjectName("ShowMembership");
            MaintDto.ShowMembership = (bool)value;

            value = GetSettingValueByObjectName("ShowRemittance");
            MaintDto.ShowRemittance = (bool)value;

            value = GetSettingValueByObjectName("BalanceForwardDate");
            // Requires a stored DateTime; there is no default when the setting is null.
            MaintDto.BalanceForwardDate = (DateTime)value;

            value = GetSettingValueByObjectName("ReturnAddress");
            MaintDto.ReturnAddress = value?.ToString();

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            UpdateSettingValueByObjectName("RemitTagLine", MaintDto.RemitTagLine);
            UpdateSettingValueByObjectName("RemitReturnAddress", MaintDto.RemitReturnAddress);
            UpdateSettingValueByObjectName("FreeformTop", MaintDto.FreeformTop);
            UpdateSettingValueByObjectName("FreeformBottom", MaintDto.FreeformBottom);
            UpdateSettingValueByObjectName("ShowBalanceForward", MaintDto.ShowBalanceForward);
            UpdateSettingValueByObjectName("ShowMembership", MaintDto.ShowMembership);
            UpdateSettingValueByObjectName("ShowRemittance", MaintDto.ShowRemittance);
            // The date is written exactly as loaded or edited, whatever ShowBalanceForward holds.
            UpdateSettingValueByObjectName("BalanceForwardDate", MaintDto.BalanceForwardDate);
            UpdateSettingValueByObjectName("ReturnAddress", MaintDto.ReturnAddress);

            return new Shared.Results.Ok();
        }
    }
}
