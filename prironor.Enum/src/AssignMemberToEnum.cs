namespace prironor.Enum
{
    /// <summary>
    /// Target type when a member is assigned.
    /// </summary>
    public enum AssignMemberToEnum
    {
        Group = 0,
        Activity = 1,

        // Other names the callers use for the members above.
        UdfGroup = Group,
        UdfActivity = Activity,
    }
}
