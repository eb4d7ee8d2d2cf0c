namespace prironor.Enum
{
    /// <summary>
    /// Criteria type of a custom field. The values have gaps, and the list types start at 1000.
    /// </summary>
    public enum CustomFieldCriteriaType
    {
        Text = 1,
        Currency = 2,
        Checkbox = 3,
        Date = 5,
        Number = 7,
        Decimal = 9,
        List = 1000,
        ListEditable = 1001,

        // Other names the callers use for the members above.
        SingleCheckBox = Checkbox,

        IsTrue = 1002,
        EqualTo = 1003,
        FloatingPointNumber = Decimal,
    }
}
