/*
 * Converts the group summary report's stored settings into a GroupSummaryMaintDto holding five
 * show flags, and writes those flags back. GetMaintDto creates and fills MaintDto, and
 * UnloadMaintDto later reads it, so an unload depends on an earlier load. Each flag is read and
 * written under the same setting object name, which lets a value round-trip unchanged.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Dtos;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Services;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class GroupSummaryViewModel : ReportSettingsViewModelBase
    {
        #region Ctor
        public GroupSummaryViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto)
        {
        }
        #endregion Ctor




        #region Public Properties
        /// <summary>
        /// Replaced with a new instance on every GetMaintDto call and null until the first one, so
        /// UnloadMaintDto needs a load first.
        /// </summary>
        public GroupSummaryMaintDto MaintDto { get; private set; }
        /// <summary>
        /// This is the same professional-version check that GetMaintDto uses to decide whether the
        /// dues flag is read.
        /// </summary>
        public bool IsProVersion => ApplicationService.IsProfessionalVersion;

        #endregion Public Properties

        #region Overrides
        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new GroupSummaryMaintDto();

            object val = GetSettingValueByObjectName("ShowComments");
            // This is an unboxing cast, so the stored value must be a boxed bool; any other type
            // throws InvalidCastException, and a null value throws NullReferenceException.
            MaintDto.ShowComments = (bool)val;

            val = GetSettingValueByObjectName("ShowMembers");
            MaintDto.ShowMembers = (bool)val;

            val = GetSettingValueByObjectName("ShowCategoryItem");
            MaintDto.ShowCategoryItem = (bool)val;

            val = GetSettingValueByObjectName("ShowCustom");
            MaintDto.ShowCustom = (bool)val;

            // Outside the professional version the stored dues setting is not read and the flag is
            // set to false. UnloadMaintDto writes ShowDues in every version, so saving there turns
            // a stored true into false.
            if (ApplicationService.IsProfessionalVersion)
            {
                val =  GetSettingValueByObjectName("ShowDues");
                MaintDto.ShowDues = (bool)val;
            }
            else
            {
                MaintDto.ShowDues = false;
            }

            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            UpdateSettingValueByObjectName("ShowComments", MaintDto.ShowComments);
            UpdateSettingValueByObjectName("ShowMembers", MaintDto.ShowMembers);
            UpdateSettingValueByObjectName("ShowCategoryItem", MaintDto.ShowCategoryItem);
            UpdateSettingValueByObjectName("ShowCustom", MaintDto.ShowCustom);
            UpdateSettingValueByObjectName("ShowDues", MaintDto.ShowDues);
            // Returns Ok every time, since no result comes back from the update calls.
            return new Ok();
        }
        #endregion Overrides




    }
}
