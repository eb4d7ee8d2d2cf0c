/*
 * Where files and photos are stored: file, database, or unknown.
 */
namespace prironor.Enum
{
    public enum FilePhotoStorageType
    {
        File = 0,
        Database = 1,
        Unknown = 2
    }
}
