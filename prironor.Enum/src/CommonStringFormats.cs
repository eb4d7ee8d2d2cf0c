namespace prironor.Enum
{
    /// <summary>
    /// Composite format strings for grid cells, used as the first argument to string.Format.
    /// </summary>
    public static class CommonStringFormats
    {
        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnShortDate = "{0:d}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnLongDate = "{0:D}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnShortDateShortTime = "{0:g}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnShortDateLongTime = "{0:G}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnLongDateShortTime = "{0:f}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnLongDateLongTime = "{0:F}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnShortTime = "{0:t}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnMonthDay = "{0:m}";

        /// <summary>
        /// DateTime - Grid cell text format for dates
        /// </summary>
        public const string DateTimeColumnMonthYear = "{0:y}";

        /// <summary>
        /// Decimal - Grid cell text format for decimal columns
        /// </summary>
        public const string DecimalColumnNumericCurrency = "{0:C2}";

        /// <summary>
        /// Decimal - Grid cell text format for decimal columns
        /// </summary>
        public const string DecimalColumnNumericGeneral = "{0:N1}";

        /// <summary>
        /// Numeric - Grid cell text format for 3-digit originally-numeric columns
        /// </summary>
        public const string NumericColumnGeneral = "{0:N0}";

        /// <summary>
        /// Get a grid cell format string for decimal columns with a specified precision
        /// </summary>
        /// <param name="precision">detemines how many decimals to display</param>
        public static string GetDecimalFormat(int precision)
        {
            // Doubled braces escape to literal braces, so precision 2 yields "{0:N2}" and 1234.5
            // shows as "1,234.50" in an en-US culture.
            return string.Format("{{0:N{0}}}", precision);
        }

        /// <summary>
        /// Same as GetDecimalFormat with a literal " %" suffix; the value is not scaled by 100 as
        /// the "P" specifier would do.
        /// </summary>
        public static string GetPercentFormat(int precision)
        {
            // Precision 1 yields "{0:N1} %", so 12.34 shows as "12.3 %".
            return string.Format("{{0:N{0}}} %", precision);
        }
    }
}
