namespace prironor.Enum
{
    /// <summary>
    /// Personalized mail is built for each recipient, while generic mail is the same for all.
    /// </summary>
    public enum EmailType
    {
        Personalized = 1,
        Generic = 2,

        // Other names the callers use for the members above.
        Mailmerge = Personalized,
        Identical = Generic,
        SendIndividually = Personalized,
        GenericAddress = Generic,
    }
}
