namespace prironor.Enum
{
    /// <summary>
    /// Area of an import column that is neither a member nor a group field.
    /// </summary>
    public enum AreaEnum
    {
        Order = 1,
        Letter = 2
    }
}
