namespace prironor.Enum
{
    /// <summary>
    /// Kind of the last search criteria kept for a search window, as int constants for the stored
    /// LastCriteriaType; Query is the same id as CriteriaTypeEnum.Query.
    /// </summary>
    public static class EnumSearchCriteriaType
    {
        public const int Query = CriteriaTypeEnum.Query;
    }
}
