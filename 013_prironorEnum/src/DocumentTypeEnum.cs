namespace prironor.Enum
{
    /// <summary>
    /// Owner type of a document.
    /// </summary>
    public enum DocumentTypeEnum
    {
        Member = 0,
        Group = 1,

        Word = 2,
        HTML = 3,
        StandardMergeDocuments = 4,
        ListMergeDocuments = 5,
    }
}
