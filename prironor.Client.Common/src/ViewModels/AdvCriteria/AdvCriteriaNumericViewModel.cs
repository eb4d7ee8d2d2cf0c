using System;
using System.Globalization;
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Numeric criterion; the value is saved with an invariant decimal point, for example
    /// "1234.5", and shown with the given number of decimal places. The derived classes set the
    /// limits and rounding of each kind of number.
    /// </summary>
    public class AdvCriteriaNumericViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private decimal? _doubleValue;

        public AdvCriteriaNumericViewModel(VmServicePkg svcPkg, double minValue, double maxValue, int roundingDigits, string textAlignment = "Right")
            : base(svcPkg)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            RoundingDigits = roundingDigits;
            TextAlignment = textAlignment;
        }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        /// <summary>
        /// Decimal places shown and kept.
        /// </summary>
        public int RoundingDigits { get; }

        /// <summary>
        /// "Left", "Right" or "Center".
        /// </summary>
        public string TextAlignment { get; }

        public decimal? DoubleValue
        {
            get => _doubleValue;
            set
            {
                var rounded = value.HasValue ? Math.Round(value.Value, RoundingDigits) : (decimal?)null;
                SetValue(ref _doubleValue, rounded);
                DataValue = rounded?.ToString(CultureInfo.InvariantCulture);
                DisplayValue = rounded?.ToString("N" + RoundingDigits);
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            DoubleValue = null;
            return new Ok();
        }

        public override void Clear()
        {
            DoubleValue = null;
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria?.DataValue is null) return;

            if (decimal.TryParse(criteria.DataValue, NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
            {
                DoubleValue = value;
            }
        }

        /// <summary>
        /// The largest value that fits a column of the given width: 3 gives 999, or 999.99 with two
        /// decimal places. A width of 0 or less gives the default.
        /// </summary>
        protected static double GetMaxForColumnLength(int dbColumnLength, int roundingDigits, double defaultMax)
        {
            if (dbColumnLength <= 0) return defaultMax;

            var digits = new string('9', dbColumnLength);
            if (roundingDigits > 0) digits += "." + new string('9', roundingDigits);
            return double.Parse(digits, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Money amount with two decimal places.
    /// </summary>
    public class AdvCriteriaCurrencyViewModel : AdvCriteriaNumericViewModel
    {
        public AdvCriteriaCurrencyViewModel(VmServicePkg svcPkg)
            : base(svcPkg, -9999999999.99d, 9999999999.99d, 2)
        {
        }
    }

    /// <summary>
    /// Whole number no wider than its column.
    /// </summary>
    public class AdvCriteriaNumberViewModel : AdvCriteriaNumericViewModel
    {
        public AdvCriteriaNumberViewModel(VmServicePkg svcPkg, int dbColumnLength)
            : base(svcPkg, 0d, GetMaxForColumnLength(dbColumnLength, 0, 9999999999d), 0)
        {
        }
    }

    /// <summary>
    /// Number with two decimal places no wider than its column.
    /// </summary>
    public class AdvCriteriaDecimalViewModel : AdvCriteriaNumericViewModel
    {
        public AdvCriteriaDecimalViewModel(VmServicePkg svcPkg, int dbColumnLength)
            : base(svcPkg, 0d, GetMaxForColumnLength(dbColumnLength, 2, 9999999999.99d), 2)
        {
        }
    }

    /// <summary>
    /// Whole number from 0 to 255.
    /// </summary>
    public class AdvCriteriaByteViewModel : AdvCriteriaNumericViewModel
    {
        public AdvCriteriaByteViewModel(VmServicePkg svcPkg)
            : base(svcPkg, 0d, 255d, 0)
        {
        }
    }

    /// <summary>
    /// Four-digit year.
    /// </summary>
    public class AdvCriteriaYearViewModel : AdvCriteriaNumericViewModel
    {
        public AdvCriteriaYearViewModel(VmServicePkg svcPkg)
            : base(svcPkg, 0d, 9999d, 0)
        {
        }
    }
}
