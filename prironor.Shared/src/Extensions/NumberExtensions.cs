namespace prironor.Shared.Extensions
{
    /// <summary>
    /// Unit conversions for report layouts and the limits of currency amounts.
    /// </summary>
    public static class NumberExtensions
    {
        private const double MillimetersPerInch = 25.4;

        private const decimal MaximumCurrencyAmount = 9999999999.99m;

        public static double InchesToMillimeters(this double inches)
        {
            return inches * MillimetersPerInch;
        }

        public static double InchesToCentimeters(this double inches)
        {
            return inches * MillimetersPerInch / 10;
        }

        public static double MillimetersToInches(this double millimeters)
        {
            return millimeters / MillimetersPerInch;
        }

        /// <summary>
        /// The largest amount a currency column holds; the value it is called on is not used.
        /// </summary>
        public static decimal CurrencyLimit(this decimal value)
        {
            return MaximumCurrencyAmount;
        }

        /// <summary>
        /// The message shown when an amount is above CurrencyLimit.
        /// </summary>
        public static string CurrencyLimitExceededText(this decimal value)
        {
            return $"The amount cannot be greater than {value.CurrencyLimit():N2}.";
        }
    }
}
