namespace prironor.Enum
{
    /// <summary>
    /// Format specifier used when a numeric value is negative, as described for each member below.
    /// </summary>
    public enum NumericFormatType
    {
        /// <summary>
        /// Numeric value uses format {0:C} if the value is negative. 
        /// </summary>
        Currency = 0,

        /// <summary>
        /// Numeric value uses format {0:F} if the value is negative. 
        /// </summary>
        FixedPoint = 1,

        /// <summary>
        /// Numeric value uses format {0:G} if the value is negative. 
        /// </summary>
        General = 2,

        /// <summary>
        /// Numeric value uses format {0:N} if the value is negative. 
        /// </summary>
        Number = 3,

        /// <summary>
        /// Numeric value uses format {0:P} if the value is negative. 
        /// </summary>
        Percent = 4,

        // Other names the callers use for the members above.
        Decimal = FixedPoint,
    }
}
