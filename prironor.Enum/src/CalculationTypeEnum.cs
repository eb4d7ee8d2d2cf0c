namespace prironor.Enum
{
    /// <summary>
    /// Summary calculation for a column. Average skips null values, while Sum adds up all values.
    /// </summary>
    public enum CalculationTypeEnum
    {
        /// <summary>
        /// No calculation
        /// </summary>
        None = 0,

        /// <summary>
        /// Returns average of non-null column values
        /// </summary>
        Average = 1,

        /// <summary>
        /// Returns total of column values
        /// </summary>
        Sum = 2
    }
}
