/*
 * Email log detail level: standard 0, detailed 1.
 */
namespace prironor.Enum
{
    public enum EmailLogTypeEnum
    {
        Standard = 0,
        Detailed = 1
    }
}
