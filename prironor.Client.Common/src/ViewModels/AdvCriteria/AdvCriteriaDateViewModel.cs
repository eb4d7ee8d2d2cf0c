/*
 * Edits a date criterion in one of two modes: a specific calendar date, or a relative choice from
 * a lazily loaded option list. Either mode writes both a stored DataValue and a readable
 * DisplayValue. Switching modes through IsSpecificDate empties both values, so the mode must be
 * set before any date or option. Picking the option whose DataValueProperty is "REL" shows a
 * day-offset field. Its value is stored as "REL +N" or "REL -N" and shown as "Today +N" or "Today
 * -N".
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Client.Common.ViewModels.AdvCriteriaRow;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    public class AdvCriteriaDateViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private bool _isSpecificDate;
        private BindingList<RelativeDateListDto> _relativeDateOptions;
        private DateTime? _selectedSpecificDate;
        private RelativeDateListDto _selectedRelativeDate;
        private int _dateAdjustmentDays;

        public AdvCriteriaDateViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        /// <summary>
        /// Every set, even to the current value, empties DataValue and DisplayValue. It also
        /// notifies the two properties derived from this flag.
        /// </summary>
        public bool IsSpecificDate
        {
            get => _isSpecificDate;
            set
            {
                SetValue(ref _isSpecificDate, value);
                ClearDataValue();
                RaisePropertyChanged(() => IsRelativeDate);
                RaisePropertyChanged(() => IsDateAdjustmentVisible);
            }
        }

        public bool IsRelativeDate => !IsSpecificDate;

        public BindingList<RelativeDateListDto> RelativeDateOptions
        {
            get
            {
                // Options load on first read only. After a failed load the field stays null, so
                // the next read tries again.
                if (_relativeDateOptions == null)
                {
                    try
                    {
                        _relativeDateOptions = DataSvc.GetCollection<RelativeDateListDto>();
                    }
                    catch (Exception ex)
                    {
                        ExceptionSvc.HandleException(ex);
                        // Callers receive null rather than an exception when loading fails.
                        return null;
                    }
                }

                return _relativeDateOptions;
            }
            set => SetValue(ref _relativeDateOptions, value);
        }

        public DateTime? SelectedSpecificDate
        {
            get => _selectedSpecificDate;
            set
            {
                SetValue(ref _selectedSpecificDate, value);
                // Setting null keeps whatever DataValue and DisplayValue were already there.
                if (value != null)
                {
                    SetDataValue(value.Value.ToSqlDateString());
                    DisplayValue = value.Value.ToShortDateString();
                }
            }
        }

        public RelativeDateListDto SelectedRelativeDate
        {
            get => _selectedRelativeDate;
            set
            {
                SetValue(ref _selectedRelativeDate, value);
                if (SelectedRelativeDate != null)
                {
                    // The "REL" option stores the offset text built from DateAdjustmentDays. For
                    // example, with 5 days it stores "REL +5". Any other option stores its own
                    // DataValueProperty.
                    SetDataValue(SelectedRelativeDate.DataValueProperty == "REL" ? GetRelativeDateAdjustment() : SelectedRelativeDate.DataValueProperty);
                    SetRelativeDateDisplayValue();
                }
                else
                {
                    SetDataValue(null);
                }
                RaisePropertyChanged(() => IsDateAdjustmentVisible);
            }
        }

        /// <summary>
        /// True only in relative mode with the "REL" option selected. In specific-date mode it is
        /// always false.
        /// </summary>
        public bool IsDateAdjustmentVisible => IsRelativeDate ? SelectedRelativeDate?.DataValueProperty == "REL" : false;

        public int DateAdjustmentDays
        {
            get => _dateAdjustmentDays;
            // Rebuilds both the stored and the displayed text. For example, -3 gives "REL -3" and
            // "Today -3".
            set
            {
                SetValue(ref _dateAdjustmentDays, value);
                SetDataValue(GetRelativeDateAdjustment());
                SetRelativeDateDisplayValue();
            }
        }

        /// <summary>
        /// Resets to specific date mode and clears the values.
        /// </summary>
        public override void Clear()
        {
            IsSpecificDate = true;
            ClearDataValue();
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria is null) return;
            if (criteria.DataValue is null) return;

            // Any text DateTime.TryParse accepts under the current culture is restored as a
            // specific date. Other text is matched against the relative options.
            if (DateTime.TryParse(criteria.DataValue, out var testDate))
            {
                // The mode is set before the date because the IsSpecificDate setter clears
                // DataValue and DisplayValue.
                IsSpecificDate = true;
                SelectedSpecificDate = testDate;
                DisplayValue = testDate.ToShortDateString();
                return;
            }

            // Switching to relative mode first empties the values, which the selection below then
            // refills.
            IsSpecificDate = false;
            RelativeDateListDto relativeDate;
            // The option is selected first, which stores "REL +0". The parsed offset then replaces
            // it. Convert.ToInt32 throws if the filtered text is not an integer.
            if (criteria.DataValue.StartsWith("REL"))
            {
                relativeDate = RelativeDateOptions.FirstOrDefault(p => p.RelativeDateCode == "REL");
                SelectedRelativeDate = relativeDate;
                var parts = StringHelpers.StripToOnly(criteria.DataValue, "-0123456789");
                DateAdjustmentDays = Convert.ToInt32(parts);
            }
            else
            {
                // If no option's RelativeDateCode equals the stored value, the selection becomes
                // null and DataValue stays null.
                relativeDate = RelativeDateOptions.FirstOrDefault(p => p.RelativeDateCode == criteria.DataValue);
                SelectedRelativeDate = relativeDate;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            // New instances start in specific-date mode with both values empty.
            IsSpecificDate = true;
            return new Ok();
        }

        protected override bool FlagDataValueChangeAsOperatorRestriction()
        {
            // True only in relative mode when the selected option is flagged as a date range.
            return IsSpecificDate ? false : SelectedRelativeDate != null && SelectedRelativeDate.IsDateRange;
        }

        #region Helper Methods

        private void ClearDataValue()
        {
            SetDataValue(null);
            DisplayValue = null;
        }

        private void SetDataValue(string dataValue)
        {
            DataValue = dataValue;
        }

        private string GetRelativeDateAdjustment()
        {
            var sb = new StringBuilder("REL");
            // Zero and positive offsets get an explicit plus sign, so 0 gives "REL +0". Negative
            // numbers carry their own minus sign.
            sb.Append(DateAdjustmentDays >= 0 ? " +" : " ");
            sb.Append(DateAdjustmentDays);
            return sb.ToString();
        }

        private void SetRelativeDateDisplayValue()
        {
            // Branches on the selected option's DataValueProperty, which the caller must ensure is
            // non-null.
            switch (SelectedRelativeDate.DataValueProperty)
            {
                case "REL":
                    var sb = new StringBuilder("Today");
                    // Uses the same sign rule as GetRelativeDateAdjustment, so 0 shows as "Today
                    // +0".
                    sb.Append(DateAdjustmentDays < 0 ? " " : " +");
                    sb.Append(DateAdjustmentDays);
                    DisplayValue = sb.ToString();
                    break;
                case "CD":
                    DisplayValue = "Today";
                    break;
                default:
                    DisplayValue = SelectedRelativeDate.DisplayValueProperty;
                    break;
            }
        }

        #endregion
    }
}
