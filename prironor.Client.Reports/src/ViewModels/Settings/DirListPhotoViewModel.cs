/*
 * Binds one flag for the photo directory listing report to the DTO in both directions. The flag is
 * stored under the name PhotosOnly and held in the DTO's ShowPhotosOnly property.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class DirListPhotoViewModel : ReportSettingsViewModelBase
    {
        public DirListPhotoViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public DirListPhotoMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new DirListPhotoMaintDto();

            object value;

            value = GetSettingValueByObjectName("PhotosOnly");
            // The setting name and the property name differ; both methods use PhotosOnly as the
            // key. The cast throws if the stored value is null or not a bool.
            MaintDto.ShowPhotosOnly = (bool)value;

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            // Reads from the MaintDto created by GetMaintDto, so it must not run before a load.
            UpdateSettingValueByObjectName("PhotosOnly", MaintDto.ShowPhotosOnly);

            return new Shared.Results.Ok();
        }
    }
}
