namespace prironor.Enum
{
    /// <summary>
    /// Sets whether a password is being set for the first time or replaced.
    /// </summary>
    public enum ChangePasswordMode
    {
        New = 0,
        Change = 1
    }
}
