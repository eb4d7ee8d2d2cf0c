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
        Master = 3
    }
}
