namespace prironor.Enum
{
    public enum NewGridRowPosition
    {
        /// <summary>
        /// Where a new grid row is placed.
        /// </summary>
        Top = 0,
        Bottom = 1,
        Current = 2,

        // Other names the callers use for the members above.
        Below = Current,
        AtTopOfGrid = Top,
        AtBottomOfGrid = Bottom,
        InFirstPosition = Top,
        InLastPosition = Bottom,
        InNextPosition = Current,

        AboveSelectedRow = 3,
    }
}
