/*
 * Column detail identifiers; the values are explicit and not in sequence, and the alias names
 * share values with earlier members.
 */
namespace prironor.Enum
{
    public enum ColumnDetailEnum
    {
        IgnoreField = -1,
        ActivityName = 70,
        AssociatedMemberDisplayId = 240,
        PostingTypeId = 162,
        GroupAddressType = 827,
        GroupAssignedCategoryId = 521,
        GroupAssignedItemId = 520,
        GroupName = 1023,
        MemberDisplayId = 29,
        MemberAddressType = 727,
        MemberAssignedCategoryId = 199,
        MemberAssignedItemId = 198,
        MemberFirstName = 34,
        MemberLastName = 41,
        MemberWorkPhone = 57,
        MemberWorkPhoneExtension = 55,
        SplitFirstLastName = 142,
        SplitLastFirstName = 143,
        SplitWorkPhoneExtension = 146,
        PostingId = 1021,
        AttendanceId = 1022,
        MemberId = 39,
        MemberIdList = 1030,
        ClubId = 96,
        PersonId = 245,
        MemberIncludeOnReports = 102,
        MemberIncludeInMailings = 44,
        GroupIncludeInMailings = 72,

        // Other names the callers use for the members above.
        MemberName = SplitFirstLastName,
        MemberNameLastFirst = SplitLastFirstName,
        FirstName = MemberFirstName,
        LastName = MemberLastName,
        /// <summary>
        /// MEMBERID equals MemberDisplayId (29), not MemberId (39), so code passing MEMBERID refers
        /// to the display identifier column.
        /// </summary>
        MEMBERID = MemberDisplayId,
        AddressType = MemberAddressType,
        GROUPNAME = GroupName,
        /// <summary>
        /// NoColumn equals IgnoreField (-1), the only negative value in this enum.
        /// </summary>
        NoColumn = IgnoreField,
        ACTIVITYNAME = ActivityName,
        Activity = ActivityName,

        /// <summary>
        /// Numbering here continues from 1031, after MemberIdList at 1030; a new member needs a
        /// value no existing member or alias already uses.
        /// </summary>
        xlfk_Additional_ID = 1031,
        ccd_Code = 1032,
        JointName = 1033,
        JointLastName = 1034,
        JointFirstName = 1035,
        POSTAMT = 1036,
        kln_Kalendar_ID = 1037,
    }
}
