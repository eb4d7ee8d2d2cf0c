/*
 * Holds the outcome of reloading a date range from text: a validity flag and the two dates.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// Result of DateRangeSearchHelper.ReloadDateRange: both dates when the text parsed as a range.
    /// </summary>
    public class DateRangeReloadResultDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Nothing in this class ties the flag to the dates, and both dates are nullable, so check
        /// IsValidRange before using them.
        /// </summary>
        private bool _isValidRange;
        public bool IsValidRange
        {
            get => _isValidRange;
            set => SetValue(ref _isValidRange, value);
        }

        private DateTime? _rangeStartDate;
        public DateTime? RangeStartDate
        {
            get => _rangeStartDate;
            set => SetValue(ref _rangeStartDate, value);
        }

        private DateTime? _rangeEndDate;
        public DateTime? RangeEndDate
        {
            get => _rangeEndDate;
            set => SetValue(ref _rangeEndDate, value);
        }

        #endregion Properties
    }
}
