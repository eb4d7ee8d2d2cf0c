namespace prironor.Enum
{
    /// <summary>
    /// Data class of a custom field value on a report; the values are the column data type
    /// ids (ColumnDataType).
    /// </summary>
    public enum ReportClassEnum
    {
        String = ColumnDataType.Text,
        DateTime = ColumnDataType.DateTime,
        Date = ColumnDataType.Date,
        Number = ColumnDataType.Number,
        Decimal = ColumnDataType.Decimal,
        Time = ColumnDataType.Time,
        Currency = ColumnDataType.Currency
    }
}
