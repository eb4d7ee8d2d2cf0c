namespace prironor.Enum
{
    /// <summary>
    /// Dues proration mode: none, by day, or by month.
    /// </summary>
    public enum DuesProrateTypeEnum
    {
        DoNotProrate = 0,
        ByDay = 1,
        ByMonth = 2,

        // Other names the callers use for the members above.
        DailyCustom = ByDay,
        MonthlyCustom = ByMonth,

        Standard = 3,
    }
}
