/*
 * Backs a date custom field through the nullable SelectedDate, whose setter derives both stored
 * values: DataValue from the date with its time dropped, and DisplayValue from the short date
 * text. Clear, OnInitialize and ReloadCustomFieldValue all route through that setter, so the two
 * values stay in step.
 */
#region [ Usings ]

using System;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    public class CustomFieldDateViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldDateViewModel(VmServicePkg svcPkg)
            : base(svcPkg) { }

        #endregion [ Ctor ]

        #region [ Binding Properties ]

        private string _formatString;
        /// <summary>Gets Format of the date. (i.e. MM/DD/YYYY)</summary>
        public string FormatString
        {
            get => _formatString;
            set => SetValue(ref _formatString, value, false);

        }

        private DateTime? _selectedDate;
        /// <summary>Gets the currently selected date</summary>
        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set
            {
                SetValue(ref _selectedDate, value, false);
                if (SelectedDate != null)
                {
                    // Rebuilding the date from Year, Month and Day drops any time part, so a value
                    // parsed with a time of day is stored as midnight of that day.
                    DataValue = new DateTime(SelectedDate.Value.Year, SelectedDate.Value.Month, SelectedDate.Value.Day).ToSqlDateTimeString();
                    DisplayValue = SelectedDate?.ToShortDateString();
                }
                else
                {
                    DataValue = null;
                    // An empty date shows as an empty string rather than null, while DataValue
                    // becomes null.
                    DisplayValue = string.Empty;
                }
            }
        }

        #endregion [ Binding Properties ]

        #region [ Base Method Overrides ]

        public override void Clear()
        {
            SelectedDate = null;
        }

        public override void ReloadCustomFieldValue(object value)
        {
            // TryParse uses the current culture; null, empty or unparseable input fails and clears
            // the field without touching OriginalDataValue.
            if (DateTime.TryParse(value?.ToString(), out DateTime tmpDate))
            {
                SelectedDate = tmpDate;
                OriginalDataValue = DataValue;
            }
            else
            {
                Clear();
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            Clear();
            return new Ok();
        }

        #endregion [ Base Method Overrides ]

    }
}
