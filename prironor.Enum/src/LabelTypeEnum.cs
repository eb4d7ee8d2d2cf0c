namespace prironor.Enum
{
    /// <summary>
    /// Types of printing labels supported by the print labels utilities
    /// </summary>
    public enum LabelTypeEnum
    {
        /// <summary>
        /// Label layout that gets printed.
        /// </summary>
        MailingLabel = 10,
        BusinessCard = 11,
        PostCard = 12,

        // Other names the callers use for the members above.
        AddressGeneral = PostCard,
        FormattedLabel = MailingLabel,
    }
}
