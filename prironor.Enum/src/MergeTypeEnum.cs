namespace prironor.Enum
{
    public enum MergeTypeEnum
    {
        /// <summary>
        /// Kind of merge fields that get replaced.
        /// </summary>
        NoMerge = 0,
        EmbeddedEmailFields = 1,
        EmbeddedDocumentFields = 2,

        // Other names the callers use for the members above.
        Document = EmbeddedDocumentFields,

        MergeRecordsAndCombine = 3,
    }
}
