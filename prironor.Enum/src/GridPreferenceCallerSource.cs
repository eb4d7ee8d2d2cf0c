namespace prironor.Enum
{
    /// <summary>
    /// Window that is asking for grid preferences.
    /// </summary>
    public enum GridPreferenceCallerSource
    {
        MemberRecord = 0,
        ActivityRecord = 1,

        // Other names the callers use for the members above.
        ActivityAttendanceMaint = ActivityRecord,

        GridSettingsPrefs = 2,
        TeamAdmin = 3,
    }
}
