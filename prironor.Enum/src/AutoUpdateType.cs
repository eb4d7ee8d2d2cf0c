/*
 * Automatic update levels: none 0, partial 1, full 2.
 */
namespace prironor.Enum
{
    public enum AutoUpdateType
    {
        None = 0,
        Partial = 1,
        Full = 2
    }
}
