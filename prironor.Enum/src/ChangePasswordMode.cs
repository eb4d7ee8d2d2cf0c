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
        // The users screen sets a user's password: a new one only, kept on the user until saved.
        Normal = New,
        Update = Change,
        UserMaintenance = New,
    }
}
