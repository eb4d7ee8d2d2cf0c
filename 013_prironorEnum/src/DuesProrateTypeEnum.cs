namespace prironor.Enum
{
    /// <summary>
    /// Dues proration mode: none, by day, or by month.
    /// </summary>
    public enum DuesProrateTypeEnum
    {
        DoNotProrate = 0,
        ByDay = 1,
        ByMonth = 2
    }
}
