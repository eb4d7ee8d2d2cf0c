namespace prironor.Enum
{
    /// <summary>
    /// Personalized mail is built for each recipient, while generic mail is the same for all.
    /// </summary>
    public enum EmailType
    {
        Personalized = 1,
        Generic = 2
    }
}
