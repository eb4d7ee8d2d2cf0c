namespace prironor.Enum
{
    /// <summary>
    /// Action recorded in the event log. There is no 8, and Automatic is 99.
    /// </summary>
    public enum EventLogAction
    {
        Unknown = 0,
        Created = 1,
        Updated = 2,
        Deleted = 3,
        Login = 4,
        Logout = 5,
        Opened = 6,
        Closed = 7,
        Merged = 9,
        Exported = 10,
        Automatic = 99,

        // Other names the callers use for the members above.
        OpenForm = Opened,
        CloseForm = Closed,
    }
}
