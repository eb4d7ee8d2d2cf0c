namespace prironor.Enum
{
    /// <summary>
    /// Column types as the SQL side names them, converted to grid display types by
    /// ColumnTypeConverter.
    /// </summary>
    public enum ColumnTypeEnum
    {
        character = 1,
        date = 2,
        time = 3,
        logical = 4,
        integer = 5,
        currency = 6,
        @decimal = 7
    }
}
