/*
 * When a menu entry is displayed, based on how many grid rows are selected, with many alias names.
 */
namespace prironor.Enum
{
    public enum MenuDisplayEnum
    {
        Always = 0,
        WhenExactlyOneRowSelected = 1,
        WhenAtLeastOneRowSelected = 2,
        WhenNoRowsSelected = 3,

        // Other names the callers use for the members above.
        Any = Always,
        Selection1Made = WhenExactlyOneRowSelected,
        SelectionMade = WhenAtLeastOneRowSelected,
        AlwaysWithWorkspace = Always,
        RecordSelected = WhenExactlyOneRowSelected,
        AtLeastOneRecordSelected = WhenAtLeastOneRowSelected,
        Selection = WhenAtLeastOneRowSelected,
        AllSelected = WhenAtLeastOneRowSelected,
        OneSelected = WhenExactlyOneRowSelected,
        /// <summary>
        /// None equals WhenNoRowsSelected (3), not Always; Any and AlwaysWithWorkspace equal Always
        /// (0), and AllSelected equals WhenAtLeastOneRowSelected (2).
        /// </summary>
        None = WhenNoRowsSelected,
    }
}
