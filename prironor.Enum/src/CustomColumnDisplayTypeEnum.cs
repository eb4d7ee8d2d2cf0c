namespace prironor.Enum
{
    /// <summary>
    /// Display type ids of custom columns, as ColumnDisplayTypeEnum values.
    /// </summary>
    public enum CustomColumnDisplayTypeEnum
    {
        Checkbox = ColumnDisplayTypeEnum.Checkbox
    }
}
