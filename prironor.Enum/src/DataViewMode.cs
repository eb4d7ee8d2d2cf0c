namespace prironor.Enum
{
    /// <summary>
    /// How many lines a workspace list request returns for each call; a single-record refresh asks
    /// for one line.
    /// </summary>
    public enum DataViewMode
    {
        LineView = 1,
    }
}
