using System;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// Result of DateRangeSearchHelper.BuildDateRange: the range text when both ends were given, else only
    /// the start date.
    /// </summary>
    public class DateRangeBuildResultDto : DtoBase
    {
        #region Properties

        private bool _isValidRange;
        public bool IsValidRange
        {
            get => _isValidRange;
            set => SetValue(ref _isValidRange, value);
        }

        private string _dateRange;
        /// <summary>
        /// "yyyy-MM-dd|yyyy-MM-dd".
        /// </summary>
        public string DateRange
        {
            get => _dateRange;
            set => SetValue(ref _dateRange, value);
        }

        private DateTime? _rangeStartDateOnly;
        public DateTime? RangeStartDateOnly
        {
            get => _rangeStartDateOnly;
            set => SetValue(ref _rangeStartDateOnly, value);
        }

        #endregion Properties
    }
}
