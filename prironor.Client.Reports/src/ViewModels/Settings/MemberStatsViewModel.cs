/*
 * Loads five count and total flags for the member statistics report into a new
 * MemberStatsMaintDto, and writes them back from MaintDto under the same names. Each value is
 * unboxed directly to bool, so every one of these settings must exist with a boolean value before
 * GetMaintDto runs. UnloadMaintDto must follow GetMaintDto.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class MemberStatsViewModel : ReportSettingsViewModelBase 
    {
        public MemberStatsViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        /// <summary>
        /// Reassigned on each load; the setter is private, so only this class replaces it.
        /// </summary>
        public MemberStatsMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new MemberStatsMaintDto();

            object value;
            
            value = GetSettingValueByObjectName("ShowStatusCount");
            // A null or non-bool stored value makes this cast throw, and the remaining flags are
            // not read.
            MaintDto.ShowStatusCount = (bool)value;

            value = GetSettingValueByObjectName("ShowGenderCount");
            MaintDto.ShowGenderCount = (bool)value;

            value = GetSettingValueByObjectName("ShowDonationTotals");
            MaintDto.ShowDonationTotals = (bool)value;

            value = GetSettingValueByObjectName("ShowDuesTotals");
            MaintDto.ShowDuesTotals = (bool)value;

            value = GetSettingValueByObjectName("ShowAgeBrackets");
            MaintDto.ShowAgeBrackets = (bool)value;

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // Keys match those read in GetMaintDto one for one; adding a flag means adding a read
            // there and a write here.
            UpdateSettingValueByObjectName("ShowStatusCount", MaintDto.ShowStatusCount);
            UpdateSettingValueByObjectName("ShowGenderCount", MaintDto.ShowGenderCount);
            UpdateSettingValueByObjectName("ShowDonationTotals", MaintDto.ShowDonationTotals);
            UpdateSettingValueByObjectName("ShowDuesTotals", MaintDto.ShowDuesTotals);
            UpdateSettingValueByObjectName("ShowAgeBrackets", MaintDto.ShowAgeBrackets);

            return new Shared.Results.Ok();
        }
    }
}
