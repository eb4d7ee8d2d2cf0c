/*
 * Which member data a bulk update targets: record, address, custom fields.
 */
namespace prironor.Enum
{
    public enum BulkUpdateTarget
    {
        Member = 1,
        MemberAddress = 2,
        MemberCustomFields = 3
    }
}
