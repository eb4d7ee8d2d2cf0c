/*
 * Carries one text setting, WaiverText, between the stored report settings and a
 * LiabilityWaiverMaintDto.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class LiabilityWaiverViewModel : ReportSettingsViewModelBase
    {
        public LiabilityWaiverViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public LiabilityWaiverMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new LiabilityWaiverMaintDto();

            object value;

            value = GetSettingValueByObjectName("WaiverText");
            // Called without a null check, so a null stored value throws NullReferenceException
            // here; an empty string loads as empty.
            MaintDto.WaiverText = value.ToString();

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // Writes back from the MaintDto set by GetMaintDto, so a load must come first.
            UpdateSettingValueByObjectName("WaiverText", MaintDto.WaiverText);

            return new Shared.Results.Ok();
        }
    }
}
