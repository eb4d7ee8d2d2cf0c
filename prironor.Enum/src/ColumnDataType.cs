namespace prironor.Enum
{
    /// <summary>
    /// Data type that decides how a column's values are parsed and shown.
    /// </summary>
    public enum ColumnDataType
    {
        Undefined = 0,
        Text = 1,
        DateTime = 2,
        Date = 3,
        Number = 4,
        Decimal = 5,
        Time = 6,
        Currency = 7,
        DateRange = 8,

        // Other names the callers use for the members above.
        String = Text,
        Numeric = Number,
        Money = Currency,

        Percent = 9,
        WholeNumber = 10,
        Monetary = 11,
    }
}
