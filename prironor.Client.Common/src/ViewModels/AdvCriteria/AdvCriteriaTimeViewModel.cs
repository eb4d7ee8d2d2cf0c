/*
 * Edits a single time-of-day criterion. The SelectedTime setter writes both DataValue and
 * DisplayValue, so setting null clears both. Reload rebuilds the time on today's date.
 */
using System;
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Time of day criterion; saved as "HH:mm:ss" and shown in the short time form.
    /// </summary>
    public class AdvCriteriaTimeViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private DateTime? _selectedTime;

        public AdvCriteriaTimeViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public DateTime? SelectedTime
        {
            get => _selectedTime;
            set
            {
                SetValue(ref _selectedTime, value);
                // "HH" is the 24-hour clock, so 2:05 PM is stored as "14:05:00". A null time
                // passes through as null.
                DataValue = value?.ToString("HH:mm:ss");
                DisplayValue = value?.ToShortTimeString();
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            SelectedTime = null;
            return new Ok();
        }

        public override void Clear()
        {
            SelectedTime = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria?.DataValue is null) return;

            if (DateTime.TryParse(criteria.DataValue, out var time))
            {
                // Only the time of day is kept and placed on today. A saved "14:05:00" reloads as
                // today at 14:05, and unparsable text leaves the current value.
                SelectedTime = DateTime.Today + time.TimeOfDay;
            }
        }
    }
}
