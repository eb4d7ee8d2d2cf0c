namespace prironor.Enum
{
    public enum MenuDisplayEnum
    {
        /// <summary>
        /// Row selection a context menu item needs before it is shown.
        /// </summary>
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
        None = WhenNoRowsSelected,

        // The edition a ribbon item belongs to (IsProfessionalOnly hides it in the other one); it
        // needs no row selection.
        StandardOrProfessional = Always,
        ProfessionalOnly = Always,
        StandardOnly = Always,

        // Conditions on the screen rather than on its rows: a ribbon item can only be clicked
        // while no dialog is open.
        Cond01_WhenRecordIsCurrent = Always,
        Cond02_WhenNoDialogOpen = Always,
    }
}
