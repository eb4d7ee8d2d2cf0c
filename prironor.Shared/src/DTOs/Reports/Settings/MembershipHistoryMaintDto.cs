using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the membership history report: the year and the statuses, as a comma-separated id
    /// list.
    /// </summary>
    public class MembershipHistoryMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private int _year;
        [DirtyCheck]
        public int Year
        {
            get => _year;
            set => SetValue(ref _year, value);
        }

        private string _statusList;
        [DirtyCheck]
        public string StatusList
        {
            get => _statusList;
            set => SetValue(ref _statusList, value);
        }

        #endregion Properties
    }
}
