using System;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// What a date range search control starts from: a date, a range text "yyyy-MM-dd|yyyy-MM-dd" and the
    /// operator. EventMessageKey is the messenger token the control reports changes under.
    /// </summary>
    public class DateRangeDataDto : DtoBase
    {
        #region Constructors

        public DateRangeDataDto()
        {
        }

        public DateRangeDataDto(string eventMessageKey)
        {
            EventMessageKey = eventMessageKey;
        }

        #endregion Constructors

        #region Properties

        private DateTime? _baseDate;
        public DateTime? BaseDate
        {
            get => _baseDate;
            set => SetValue(ref _baseDate, value);
        }

        private string _dateRange;
        public string DateRange
        {
            get => _dateRange;
            set => SetValue(ref _dateRange, value);
        }

        private string _operator;
        public string Operator
        {
            get => _operator;
            set => SetValue(ref _operator, value);
        }

        private string _eventMessageKey;
        public string EventMessageKey
        {
            get => _eventMessageKey;
            set => SetValue(ref _eventMessageKey, value);
        }

        #endregion Properties
    }
}
