/*
 * Selects whether an Excel operation reads or writes.
 */
namespace Prironor.Common.Utilities
{
    public enum ExcelOperatorAccess
    {
        Read,
        Write,
    }
}
