/*
 * Which rows a grid export covers: all records or selected ones.
 */
namespace prironor.Enum
{
    public enum GridExportRows
    {
        AllRecords = 0,
        SelectedRecords = 1
    }
}
