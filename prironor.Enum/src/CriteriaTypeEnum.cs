namespace prironor.Enum
{
    /// <summary>
    /// Criteria type ids compared with stored int ids. The list types are the AdvCriteriaType
    /// custom list ids; Query marks criteria kept as a saved query.
    /// </summary>
    public static class CriteriaTypeEnum
    {
        public const int list = AdvCriteriaType.ListCustomNonEditable;
        public const int multiple = AdvCriteriaType.ListCustomEditable;
        public const int Query = 3;
    }
}
