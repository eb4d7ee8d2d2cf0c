namespace prironor.Enum
{
    /// <summary>
    /// Data class of a custom field value on a report; the values are the column data type
    /// ids (ColumnDataType).
    /// </summary>
    public enum ReportClassEnum
    {
        String = (int)ColumnDataType.Text,
        DateTime = (int)ColumnDataType.DateTime,
        Date = (int)ColumnDataType.Date,
        Number = (int)ColumnDataType.Number,
        Decimal = (int)ColumnDataType.Decimal,
        Time = (int)ColumnDataType.Time,
        Currency = (int)ColumnDataType.Currency
    }
}
