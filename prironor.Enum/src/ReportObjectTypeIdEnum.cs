namespace prironor.Enum.SystemTypes
{
    /// <summary>
    /// Kind of report object a stored report setting applies to.
    /// </summary>
    public enum ReportObjectTypeIdEnum
    {
        Format = 1,
        Parameter = 2,
        SqlStatement = 3,
        TextBox = 4,
        LabelSkip = 5
    }
}
