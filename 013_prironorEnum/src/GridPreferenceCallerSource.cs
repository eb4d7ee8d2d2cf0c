namespace prironor.Enum
{
    /// <summary>
    /// Window that is asking for grid preferences.
    /// </summary>
    public enum GridPreferenceCallerSource
    {
        MemberRecord = 0,
        ActivityRecord = 1
    }
}
