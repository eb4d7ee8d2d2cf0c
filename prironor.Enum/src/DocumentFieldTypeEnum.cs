namespace prironor.Enum
{
    /// <summary>
    /// Tells whether merge fields belong to documents or to e-mail.
    /// </summary>
    public enum DocumentFieldTypeEnum
    {
        Document = 1,
        Email = 2,

        // Other names the callers use for the members above.
        EmailSubject = Email,

        Inserted = 3,
        Public = 4,
    }
}
