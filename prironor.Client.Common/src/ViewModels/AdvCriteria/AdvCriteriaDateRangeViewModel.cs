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
    /// Date range criterion; the two dates are saved as "start|end" in SQL date form, for example
    /// "2024-01-01|2024-12-31", and shown as "start - end".
    /// </summary>
    public class AdvCriteriaDateRangeViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private const char RangeSeparator = '|';

        private DateTime? _dateEdit1;
        private DateTime? _dateEdit2;

        public AdvCriteriaDateRangeViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        /// <summary>
        /// Start of the range.
        /// </summary>
        public DateTime? DateEdit1
        {
            get => _dateEdit1;
            set
            {
                SetValue(ref _dateEdit1, value);
                SetValues();
            }
        }

        /// <summary>
        /// End of the range.
        /// </summary>
        public DateTime? DateEdit2
        {
            get => _dateEdit2;
            set
            {
                SetValue(ref _dateEdit2, value);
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
            DateEdit1 = null;
            DateEdit2 = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria?.DataValue is null) return;

            var parts = criteria.DataValue.Split(RangeSeparator);
            if (parts.Length != 2) return;

            DateEdit1 = DateTime.TryParse(parts[0], out var startDate) ? startDate : null;
            DateEdit2 = DateTime.TryParse(parts[1], out var endDate) ? endDate : null;
        }

        /// <summary>
        /// A range is complete only with both dates; until then the values stay empty.
        /// </summary>
        private void SetValues()
        {
            if (DateEdit1 == null || DateEdit2 == null)
            {
                DataValue = null;
                DisplayValue = null;
                return;
            }

            DataValue = DateEdit1.Value.ToSqlDateString() + RangeSeparator + DateEdit2.Value.ToSqlDateString();
            DisplayValue = DateEdit1.Value.ToShortDateString() + " - " + DateEdit2.Value.ToShortDateString();
        }
    }
}
