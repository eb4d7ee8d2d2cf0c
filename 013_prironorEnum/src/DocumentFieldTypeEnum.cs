namespace prironor.Enum
{
    /// <summary>
    /// Tells whether merge fields belong to documents or to e-mail.
    /// </summary>
    public enum DocumentFieldTypeEnum
    {
        Document = 1,
        Email = 2
    }
}
