/*
 * Document kinds: member 0 or group 1, with merge-document alias names.
 */
namespace prironor.Enum
{
    public enum DocumentTypeEnum
    {
        Member = 0,
        Group = 1,

        StandardMergeDocuments = Member,
        ListMergeDocuments = Group,
    }
}
