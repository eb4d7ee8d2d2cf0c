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
        DateRange = 8
    }
}
