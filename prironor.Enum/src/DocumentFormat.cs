namespace prironor.Enum
{
    /// <summary>
    /// Document content format.
    /// </summary>
    public enum DocumentFormat
    {
        Text = 1,
        Html = 2,
        Unknown = 3,

        // Other names the callers use for the members above.
        HtmlFomatted = Html,
        PlainText = Text,

        Word_2007 = 4,
        Rtf = 5,
    }
}
