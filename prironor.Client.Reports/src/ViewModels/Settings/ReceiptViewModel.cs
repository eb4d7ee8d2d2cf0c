/*
 * Loads the tag line flag and the return address for the receipt report into a new
 * ReceiptMaintDto, and writes both back from MaintDto under the same setting names.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Client.Common.ViewModels.Reports;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class ReceiptViewModel : ReportSettingsViewModelBase
    {
        public ReceiptViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto) { }

        public ReceiptMaintDto MaintDto { get; private set; }

        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new ReceiptMaintDto();

            object value;

            value = GetSettingValueByObjectName("ShowTagLine");
            // Unboxing cast: a null or non-bool stored value throws.
            MaintDto.ShowTagLine = (bool)value;

            value = GetSettingValueByObjectName("ReturnAddress");
            // There is no null-conditional here, so a null return address throws
            // NullReferenceException instead of loading as null.
            MaintDto.ReturnAddress = value.ToString();

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            UpdateSettingValueByObjectName("ShowTagLine", MaintDto.ShowTagLine);
            UpdateSettingValueByObjectName("ReturnAddress", MaintDto.ReturnAddress);

            return new Shared.Results.Ok();
        }
    }
}
