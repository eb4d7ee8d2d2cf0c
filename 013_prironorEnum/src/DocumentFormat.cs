namespace prironor.Enum
{
    /// <summary>
    /// Document content format.
    /// </summary>
    public enum DocumentFormat
    {
        Text = 1,
        Html = 2,
        Unknown = 3
    }
}
