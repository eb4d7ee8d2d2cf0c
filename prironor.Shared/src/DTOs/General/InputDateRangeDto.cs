/*
 * Holds what goes into a dialog asking for a start and an end date, and what comes back from it.
 * The caller sets the plain title, label, default and log-area properties. Only the two New*
 * values are edited: each is set through SetValue and tagged DirtyCheck.
 */
using System;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// What the input-date-range dialog asks for: title, label, default dates and the dates entered.
    /// </summary>
    public class InputDateRangeDto : DtoBase
    {
        public string Title { get; set; }

        public string GeneralLabel { get; set; }

        public DateTime DefaultStartValue { get; set; }

        public DateTime DefaultEndValue { get; set; }

        public EventLogArea LogArea { get; set; }

        /// <summary>
        /// Start and end are stored independently, and nothing in this class checks that the start
        /// falls on or before the end.
        /// </summary>
        private DateTime _newStartValue;
        [DirtyCheck]
        public DateTime NewStartValue
        {
            get => _newStartValue;
            set => SetValue(ref _newStartValue, value, nameof(NewStartValue));
        }

        private DateTime _newEndValue;
        [DirtyCheck]
        public DateTime NewEndValue
        {
            get => _newEndValue;
            set => SetValue(ref _newEndValue, value, nameof(NewEndValue));
        }
    }
}
