/*
 * Turns the name-and-id list's stored SortBy string into a single boolean SortById, and turns it
 * back into one of three sort strings. GetMaintDto collapses both id sorts to true. On save,
 * UnloadMaintDto uses the numeric-id preference to choose which id sort to write.
 */
using System;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Dtos;
using prironor.Client.Common.ViewModels.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces;
using prironor.Shared.Services;

namespace prironor.Client.Reports.ViewModels.Settings
{
    public class NameAndIdListViewModel : ReportSettingsViewModelBase
    {
        /// <summary>
        /// These three strings are the only values UnloadMaintDto ever writes to SortBy.
        /// </summary>
        private const string NumericIdSort = "MemberIdNumeric";
        private const string AlphaIdSort = "MemberId";
        private const string NameSort = "MemberName";

        #region Ctor
        public NameAndIdListViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto)
        {
        }
        #endregion Ctor




        #region Public Properties
        public NameIdListMaintDto MaintDto { get; private set; }

        #endregion Public Properties

        #region Overrides
        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new NameIdListMaintDto();

            object val = GetSettingValueByObjectName("SortBy");
            // Both id sorts map to true, and the name sort or any unknown string maps to false. A
            // null setting value throws on ToString.
            MaintDto.SortById = val.ToString() switch
            {
                AlphaIdSort => true,
                NameSort => false,
                NumericIdSort => true,
                _ => false
            };
            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            string tmp = NameSort;
            // The choice between numeric and alphabetic id sorting is lost when loading. It is
            // rebuilt from the current preference rather than from the stored string.
            if (MaintDto.SortById)
            {
                // Example: a stored "MemberIdNumeric" loads as true. If NumericSortIds is now off,
                // saving writes "MemberId" instead.
                tmp = DataSvc.GetPreference(prironor.Enum.Preference.NumericSortIds).BoolValueDisplay ? NumericIdSort : AlphaIdSort;
            }
            UpdateSettingValueByObjectName("SortBy", tmp);
            return new Ok();
        }
        #endregion Overrides




    }
}
