/*
 * Reads the age, guest and balance flags for the gender activity statistics report into a new
 * ActivityStatsByGenderMaintDto. It writes the current MaintDto values back under the same names,
 * and UnloadMaintDto relies on GetMaintDto having set MaintDto.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class ActivityStatsByGenderViewModel : ReportSettingsViewModelBase
    {
        public ActivityStatsByGenderViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public ActivityStatsByGenderMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new ActivityStatsByGenderMaintDto();

            object value;

            value = GetSettingValueByObjectName("ShowAge");
            // The cast requires a stored boolean; a null or any other type throws.
            MaintDto.ShowAge = (bool)value;

            value = GetSettingValueByObjectName("ShowGuests");
            MaintDto.ShowGuests = (bool)value;

            value = GetSettingValueByObjectName("ShowBalance");
            MaintDto.ShowBalance = (bool)value;

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // A name changed here must also change in GetMaintDto, or the saved value will not be
            // read back.
            UpdateSettingValueByObjectName("ShowAge", MaintDto.ShowAge);
            UpdateSettingValueByObjectName("ShowGuests", MaintDto.ShowGuests);
            UpdateSettingValueByObjectName("ShowBalance", MaintDto.ShowBalance);

            return new Shared.Results.Ok();
        }
    }
}
