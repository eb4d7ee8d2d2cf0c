namespace prironor.Enum
{
    /// <summary>
    /// Order in which column details are returned.
    /// </summary>
    public enum SortTypeEnum
    {
        ColumnName = 1
    }
}
