/*
 * Whether a custom field is used for data entry, queries, or either.
 */
namespace prironor.Enum
{
    public enum CustomFieldEntryTypeEnum
    {
        DataEntry = 0,
        QueryEntry = 1,

        Any = 2,
    }
}
