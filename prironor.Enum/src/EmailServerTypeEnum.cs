namespace prironor.Enum
{
    /// <summary>
    /// E-mail server protocol.
    /// </summary>
    public enum EmailServerTypeEnum
    {
        None = 0,
        Smtp = 1,
        Pop3 = 2,
        Imap = 3,

        // Other names the callers use for the members above.
        Remote = Smtp,
    }
}
