/*
 * Serves reports with no editable settings: GetMaintDto returns an empty DefaultSettingsMaintDto
 * that is not kept anywhere, and UnloadMaintDto writes nothing.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class DefaultSettingsViewModel : ReportSettingsViewModelBase
    {
        public DefaultSettingsViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            return new DefaultSettingsMaintDto();
        }

        protected override IResult UnloadMaintDto()
        {
            // There is nothing to save, so Ok is returned unconditionally.
            return new Shared.Results.Ok();
        }
    }
}
