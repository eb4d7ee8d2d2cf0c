namespace prironor.Enum
{
    /// <summary>
    /// Where a query runs: against the database or on the remote report service.
    /// </summary>
    public enum QueryTypeEnum
    {
        Database = 1,
        Remote = 2
    }
}
