/*
 * Holds the switches of the member statistics report as an IReportSettingsMaintDto: counts by
 * status and gender, age brackets, and dues and donation totals. All five start false and are
 * written through DtoBase.SetValue, with DirtyCheck on each property. No bracket bounds or periods
 * are stored here, only whether each part is shown.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the member statistics report: which counts and totals print.
    /// </summary>
    public class MemberStatsMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showStatusCount;
        [DirtyCheck]
        public bool ShowStatusCount
        {
            get => _showStatusCount;
            set => SetValue(ref _showStatusCount, value);
        }

        private bool _showGenderCount;
        [DirtyCheck]
        public bool ShowGenderCount
        {
            get => _showGenderCount;
            set => SetValue(ref _showGenderCount, value);
        }

        private bool _showAgeBrackets;
        [DirtyCheck]
        public bool ShowAgeBrackets
        {
            get => _showAgeBrackets;
            set => SetValue(ref _showAgeBrackets, value);
        }

        /// <summary>
        /// ShowDuesTotals and ShowDonationTotals are independent, so both, either or neither may be
        /// on.
        /// </summary>
        private bool _showDuesTotals;
        [DirtyCheck]
        public bool ShowDuesTotals
        {
            get => _showDuesTotals;
            set => SetValue(ref _showDuesTotals, value);
        }

        private bool _showDonationTotals;
        [DirtyCheck]
        public bool ShowDonationTotals
        {
            get => _showDonationTotals;
            set => SetValue(ref _showDonationTotals, value);
        }

        #endregion Properties
    }
}
