/*
 * Import kinds numbered 0 to 13, with alias names that reuse these values.
 */
namespace prironor.Enum
{
    public enum ImportTypeEnum
    {
        Undefined = 0,
        Members = 1,
        MemberAssociatedMembers = 2,
        MemberFriendFamily = 3,
        MemberAssignedItems = 4,
        MemberAdditionalAddresses = 5,
        MemberDues = 6,
        MemberDonations = 7,
        Groups = 8,
        GroupAssociatedMembers = 9,
        GroupAssignedItems = 10,
        Activities = 11,
        ActivityAttendance = 12,
        GroupDues = 13,

        // Other names the callers use for the members above.
        MemberAdditionalAddress = MemberAdditionalAddresses,
        Activity = Activities,
        Group = Groups,
        GroupItems = GroupAssignedItems,
        GroupRel = GroupAssociatedMembers,
        Member = Members,
        MemberFriendsFamily = MemberFriendFamily,
        /// <summary>
        /// MemberAddress and MemberAdditionalAddress both equal MemberAdditionalAddresses (5), so
        /// all three names select the same import.
        /// </summary>
        MemberAddress = MemberAdditionalAddresses,
        MemberItems = MemberAssignedItems,
        MemberRel = MemberAssociatedMembers,
        MemberDonation = MemberDonations,
        /// <summary>
        /// MemberPrimaryDemographics equals Members (1) and GroupPrimaryDemographics equals Groups
        /// (8); Enum.ToString on a shared value may return any of its names, so branch on the
        /// value, not the text.
        /// </summary>
        MemberPrimaryDemographics = Members,
        GroupPrimaryDemographics = Groups,
    }
}
