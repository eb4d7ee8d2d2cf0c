/*
 * Loads three display flags for the activity detail report into an ActivityDetailMaintDto and
 * writes them back under the same setting names. GetMaintDto must run before UnloadMaintDto, which
 * reads the MaintDto that GetMaintDto created.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class ActivityDetailViewModel : ReportSettingsViewModelBase 
    {
        public ActivityDetailViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public ActivityDetailMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new ActivityDetailMaintDto();

            object value;

            value = GetSettingValueByObjectName("ShowAbsentees");
            // Each flag is unboxed directly, so a missing or non-bool setting throws rather than
            // reading as false.
            MaintDto.ShowAbsentees = (bool)value;

            value = GetSettingValueByObjectName("ShowAttendance");
            MaintDto.ShowAttendance = (bool)value;

            value = GetSettingValueByObjectName("ShowPostings");
            MaintDto.ShowPostings = (bool)value;

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // Writes back in the same order and under the same names used for reading, so both
            // lists must be kept in step.
            UpdateSettingValueByObjectName("ShowAbsentees", MaintDto.ShowAbsentees);
            UpdateSettingValueByObjectName("ShowAttendance", MaintDto.ShowAttendance);
            UpdateSettingValueByObjectName("ShowPostings", MaintDto.ShowPostings);

            return new Shared.Results.Ok();
        }
    }
}
