namespace prironor.Enum
{
    /// <summary>
    /// Sets whether a password is being set for the first time or replaced.
    /// </summary>
    public enum ChangePasswordMode
    {
        New = 0,
        Change = 1,

        // Other names the callers use for the members above.
        NewPasswordOnly = New,
        Full = Change,
        UserSelfChange = Change,
        Setup = New,
        UserDriven = Change,
        Normal = Change,
        Update = Change,
        UserMaintenance = New,
    }
}
