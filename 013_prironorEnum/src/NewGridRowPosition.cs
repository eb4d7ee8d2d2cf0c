namespace prironor.Enum
{
    public enum NewGridRowPosition
    {
        /// <summary>
        /// Where a new grid row is placed.
        /// </summary>
        Top = 0,
        Bottom = 1,
        Current = 2
    }
}
