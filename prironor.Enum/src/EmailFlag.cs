namespace prironor.Enum
{
    /// <summary>
    /// Recipient field for an e-mail address.
    /// </summary>
    public enum EmailFlag
    {
        To = 0,
        Cc = 1,
        Bcc = 2,
        Master = 3,

        All = 4,

        // Other names the callers use for the members above.
        Recipient = All,
    }
}
