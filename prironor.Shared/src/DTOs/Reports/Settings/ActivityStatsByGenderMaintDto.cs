/*
 * Holds the age, guest and balance switches of the activity statistics by gender report as an
 * IReportSettingsMaintDto. All three start false, are written through DtoBase.SetValue and carry
 * DirtyCheck. No database column or stored procedure is mapped here, and the three switches are
 * independent, so any combination may be on.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the activity statistics by gender report.
    /// </summary>
    public class ActivityStatsByGenderMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showAge;
        [DirtyCheck]
        public bool ShowAge
        {
            get => _showAge;
            set => SetValue(ref _showAge, value);
        }

        private bool _showGuests;
        [DirtyCheck]
        public bool ShowGuests
        {
            get => _showGuests;
            set => SetValue(ref _showGuests, value);
        }

        private bool _showBalance;
        [DirtyCheck]
        public bool ShowBalance
        {
            get => _showBalance;
            set => SetValue(ref _showBalance, value);
        }

        #endregion Properties
    }
}
