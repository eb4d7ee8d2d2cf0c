namespace prironor.Enum
{
    /// <summary>
    /// The hundreds digit groups display types: 1 for text, 2 for numbers, 3 for dates and times, 9
    /// for special types. NeverDisplayed is 0.
    /// </summary>
    public enum ColumnDisplayTypeEnum
    {
        NeverDisplayed = 0,
        Text = 101,
        Checkbox = 102,
        DecimalCurrency = 201,
        DecimalNonCurrency = 202,
        Number = 203,
        Date = 301,
        Time = 302,
        DateTime = 303,
        Percent1 = 901,
        Image = 902
    }
}
