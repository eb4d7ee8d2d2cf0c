namespace prironor.Enum
{
    /// <summary>
    /// Feature that a column detail list serves.
    /// </summary>
    public enum ColumnDetailProcessType
    {
        Import = 1,
        Email = 2,
        Reports = 3,
        Query = 4,

        // Other names the callers use for the members above.
        ViewField = Query,

        AddAreaDataToColumn = 5,
    }
}
