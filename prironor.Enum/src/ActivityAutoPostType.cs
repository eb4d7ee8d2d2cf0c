namespace prironor.Enum
{
    /// <summary>
    /// Specifies how the attendance record activity status should be handled during auto posting.
    /// </summary>
    public enum ActivityAutoPostType
    {
        /// <summary>
        /// Tells auto posting whether to match one chosen status or any status that is not defined.
        /// </summary>
        SpecificStatus = 1,
        AnyUndefinedStatus = 2
    }
}
