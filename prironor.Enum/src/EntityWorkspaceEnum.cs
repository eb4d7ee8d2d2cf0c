namespace prironor.Enum
{
    /// <summary>
    /// Workspace filter for column detail samples; All (0) applies no filter.
    /// </summary>
    public enum EntityWorkspaceEnum
    {
        All = 0
    }
}
