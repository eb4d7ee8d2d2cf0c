namespace prironor.Enum
{
    /// <summary>
    /// Display type of a single-choice custom field list, by its column display type id.
    /// </summary>
    public enum CustomFieldComboTypeEnum
    {
        SingleNone = ColumnDisplayTypeEnum.NeverDisplayed,
        SingleDate = ColumnDisplayTypeEnum.Date
    }
}
