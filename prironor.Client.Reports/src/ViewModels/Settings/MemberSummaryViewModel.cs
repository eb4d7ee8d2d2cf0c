/*
 * Converts the member summary report's stored settings into a MemberSummaryMaintDto holding nine
 * show flags, and writes them back. GetMaintDto builds a fresh MaintDto from the settings, and
 * UnloadMaintDto copies its flags back under the same object names. The unload therefore needs a
 * prior load. Only the donations flag depends on the product version; every other flag is read as
 * stored.
 */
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
    public class MemberSummaryViewModel : ReportSettingsViewModelBase
    {
        #region Ctor
        public MemberSummaryViewModel(VmServicePkg svcPkg, ReportDto reportDto)
            : base(svcPkg, reportDto)
        {
        }
        #endregion Ctor




        #region Public Properties
        /// <summary>
        /// Assigned only in GetMaintDto and null before that, so calling UnloadMaintDto before any
        /// load would dereference null.
        /// </summary>
        public MemberSummaryMaintDto MaintDto { get; private set; }
        public bool IsProVersion => ApplicationService.IsProfessionalVersion;

        #endregion Public Properties

        #region Overrides
        protected override IReportSettingsMaintDto GetMaintDto()
        {
            MaintDto = new MemberSummaryMaintDto();

            object val = GetSettingValueByObjectName("ShowComments");
            // Each of these unboxing casts needs a boxed bool; an int or a string stored under the
            // name throws InvalidCastException, and null throws NullReferenceException.
            MaintDto.ShowComments = (bool)val;

            val = GetSettingValueByObjectName("ShowAssociated");
            MaintDto.ShowAssociated = (bool)val;

            val = GetSettingValueByObjectName("ShowGroups");
            MaintDto.ShowGroups = (bool)val;

            val = GetSettingValueByObjectName("ShowFriendFamily");
            MaintDto.ShowFriendFamily = (bool)val;

            val = GetSettingValueByObjectName("ShowCategoryItem");
            MaintDto.ShowCategoryItem = (bool)val;

            // Unlike the group summary, dues here is read in every version, and only donations is
            // gated on the professional check below.
            val = GetSettingValueByObjectName("ShowDues");
            MaintDto.ShowDues = (bool)val;

            // In a non-professional version ShowDonations is forced to false without reading the
            // setting. For example, a stored true still loads as false there.
            if (ApplicationService.IsProfessionalVersion)
            {
                val = GetSettingValueByObjectName("ShowDonations");
                MaintDto.ShowDonations = (bool)val;
            }
            else
            {
                MaintDto.ShowDonations = false;
            }

            // The read order here matches the write order in UnloadMaintDto flag for flag. A new
            // flag needs both a read and an update call, or it will not round-trip.
            val = GetSettingValueByObjectName("ShowCustom");
            MaintDto.ShowCustom = (bool)val;

            val = GetSettingValueByObjectName("ShowStatusHistory");
            MaintDto.ShowStatusHistory = (bool)val;


            return MaintDto;
        }

        protected override IResult UnloadMaintDto()
        {
            UpdateSettingValueByObjectName("ShowComments", MaintDto.ShowComments);
            UpdateSettingValueByObjectName("ShowAssociated", MaintDto.ShowAssociated);
            UpdateSettingValueByObjectName("ShowGroups", MaintDto.ShowGroups);
            UpdateSettingValueByObjectName("ShowFriendFamily", MaintDto.ShowFriendFamily);
            UpdateSettingValueByObjectName("ShowCategoryItem", MaintDto.ShowCategoryItem);
            UpdateSettingValueByObjectName("ShowDues", MaintDto.ShowDues);
            // Writes the forced false in a non-professional version, so one save there replaces a
            // stored true with false.
            UpdateSettingValueByObjectName("ShowDonations", MaintDto.ShowDonations);
            UpdateSettingValueByObjectName("ShowCustom", MaintDto.ShowCustom);
            UpdateSettingValueByObjectName("ShowStatusHistory", MaintDto.ShowStatusHistory);
            // Returns Ok every time, because the nine update calls produce no result here.
            return new Ok();
        }
        #endregion Overrides




    }
}
