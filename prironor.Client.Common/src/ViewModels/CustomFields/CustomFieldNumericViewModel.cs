#region [ Usings ]

using System;
using System.Globalization;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion [ Usings ]

namespace prironor.Client.Common.ViewModels.CustomFields
{
    /// <summary>
    /// Numeric field. The value is stored with an invariant decimal point, for example "1234.5";
    /// the derived classes set the format, rounding, alignment and limits of each kind of number.
    /// </summary>
    public class CustomFieldNumericViewModel : CustomFieldViewModelBase
    {
        #region [ Ctor ]

        public CustomFieldNumericViewModel(VmServicePkg svcPkg, NumericFormatType formatType, int roundingDigits, string textAlignment, double minValue, double maxValue, string nullText)
            : base(svcPkg)
        {
            FormatType = formatType;
            RoundingDigits = roundingDigits;
            TextAlignment = textAlignment;
            MinValue = minValue;
            MaxValue = maxValue;
            NullText = nullText;
        }

        #endregion [ Ctor ]

        #region [ Properties ]

        public NumericFormatType FormatType { get; }

        /// <summary>Decimal places shown and kept</summary>
        public int RoundingDigits { get; }

        /// <summary>"Left", "Right" or "Center"</summary>
        public string TextAlignment { get; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        /// <summary>Text shown while the field is empty</summary>
        public string NullText { get; }

        /// <summary>Numeric mask of the edit box, for example "c2" for currency or "n0" for whole numbers</summary>
        public string FormatString
        {
            get
            {
                switch (FormatType)
                {
                    case NumericFormatType.Currency: return "c" + RoundingDigits;
                    case NumericFormatType.FixedPoint: return "f" + RoundingDigits;
                    case NumericFormatType.Percent: return "p" + RoundingDigits;
                    case NumericFormatType.General: return "g";
                    default: return "n" + RoundingDigits;
                }
            }
        }

        private double? _doubleValue;
        /// <summary>Gets or sets the value; null when the field is empty</summary>
        public double? DoubleValue
        {
            get => _doubleValue;
            set
            {
                var rounded = value.HasValue ? Math.Round(value.Value, RoundingDigits) : (double?)null;
                SetValue(ref _doubleValue, rounded, false);
                DataValue = rounded?.ToString(CultureInfo.InvariantCulture);
                DisplayValue = rounded?.ToString(FormatString);
            }
        }

        #endregion [ Properties ]

        #region [ Base Method Overrides ]

        protected override IResult OnInitialize(object[] args)
        {
            DoubleValue = null;
            return new Ok();
        }

        public override void Clear()
        {
            DoubleValue = null;
        }

        public override void ReloadCustomFieldValue(object value)
        {
            // A value that is not a number clears the field.
            DoubleValue = double.TryParse(value?.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out var number)
                ? number
                : null;
            OriginalDataValue = DataValue;
        }

        #endregion [ Base Method Overrides ]
    }
}
