namespace prironor.Enum.SystemTypes
{
    /// <summary>
    /// Data type of the value held by a stored report setting.
    /// </summary>
    public enum ReportObjectDatatypeIdEnum
    {
        String = 1,
        Integer = 2,
        Float = 3,
        Boolean = 4,
        Date = 5,
        DateTime = 6
    }
}
