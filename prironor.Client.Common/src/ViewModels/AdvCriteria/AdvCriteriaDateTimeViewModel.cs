/*
 * Edits a date-time criterion from two separate pickers, one for the date and one for the time.
 * Either setter runs SetValues, so DataValue and DisplayValue always follow the latest pair.
 * Reloading splits a saved value back into both pickers.
 */
using System;
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Date and time criterion; the date and the time of day are combined and saved in SQL
    /// date-time form, for example "2024-03-01 14:05:00".
    /// </summary>
    public class AdvCriteriaDateTimeViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private DateTime? _selectedDate;
        private DateTime? _selectedTime;

        public AdvCriteriaDateTimeViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set
            {
                SetValue(ref _selectedDate, value);
                SetValues();
            }
        }

        public DateTime? SelectedTime
        {
            get => _selectedTime;
            set
            {
                SetValue(ref _selectedTime, value);
                SetValues();
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            Clear();
            return new Ok();
        }

        public override void Clear()
        {
            // Clearing the date already nulls DataValue and DisplayValue. Clearing the time
            // afterwards runs SetValues again with no date, so nothing more changes.
            SelectedDate = null;
            SelectedTime = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria?.DataValue is null) return;

            // TryParse reads the text by the current culture's rules. Unparsable text leaves both
            // pickers unchanged.
            if (DateTime.TryParse(criteria.DataValue, out var dateTime))
            {
                SelectedDate = dateTime.Date;
                // The date is set first, so SetValues runs once with the previous time before this
                // line corrects it. The full parsed value goes in here, but SetValues uses only
                // its TimeOfDay.
                SelectedTime = dateTime;
            }
        }

        /// <summary>
        /// Without a date there is no value; without a time the date counts from midnight.
        /// </summary>
        private void SetValues()
        {
            if (SelectedDate == null)
            {
                DataValue = null;
                DisplayValue = null;
                return;
            }

            // Any time part of SelectedDate is dropped by .Date. A day picked with a 09:30 time
            // gives that day at 09:30:00, and with no time it gives that day at 00:00:00.
            var dateTime = SelectedDate.Value.Date + (SelectedTime?.TimeOfDay ?? TimeSpan.Zero);
            DataValue = dateTime.ToSqlDateTimeString();
            DisplayValue = dateTime.ToShortDateTimeString();
        }
    }
}
