/*
 * Data areas a column belongs to, with Any as -1 and alias names that reuse member values.
 */
namespace prironor.Enum
{
    public enum ColumnAreaTable
    {
        Any = -1,
        Activity = 1,
        ActivityAttendance = 2,
        ActivityLocation = 3,
        Groups = 10,
        GroupItemUsage = 11,
        GroupMembers = 14,
        GroupCustomFields = 15,
        GroupAddress = 16,
        Member = 30,
        MemberPrivateFields = 32,
        MemberRelatedMembers = 33,
        MemberItemUsage = 34,
        MemberCustomFields = 37,
        MemberAddress = 38,
        MemberFriendsFamily = 50,
        Postings = 60,

        // Other names the callers use for the members above.
        Address = MemberAddress,
        Custom = MemberCustomFields,
        /// <summary>
        /// CustomField aliases GroupCustomFields (15), while Custom on the line above aliases
        /// MemberCustomFields (37), so these two similar names pick different areas.
        /// </summary>
        CustomField = GroupCustomFields,
        MemberRel = MemberRelatedMembers,
        MemberItem = MemberItemUsage,
        MemberPerson = MemberFriendsFamily,
        Private = MemberPrivateFields,
        /// <summary>
        /// Upper-case aliases such as GROUPMEMBER equal the mixed-case members, and Enum.ToString
        /// may return either name for a shared value.
        /// </summary>
        GROUPMEMBER = GroupMembers,
        GroupItem = GroupItemUsage,
        Group = Groups,
        ACTIVITY = Activity,
        ACTIVITYATTENDANCE = ActivityAttendance,
        ACTIVITYPOSTING = Postings,
    }
}
