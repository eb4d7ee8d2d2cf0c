/*
 * Posting type availability values 0 to 6, with many aliases sharing the values of Dues,
 * Donations, Activities and GroupDues.
 */
namespace prironor.Enum
{
    public enum PostingAvailabilityType
    {
        Dues = 1,
        Donations = 2,
        Activities = 3,
        GroupDues = 4,

        // Other names the callers use for the members above.
        Members = Dues,
        GroupMemberships = GroupDues,
        AvailableInMembers = Dues,
        Activity = Activities,
        MemberDues = Dues,
        Membership = Dues,
        AvailableInSponsorships = Donations,
        Subscription = GroupDues,
        Donation = Donations,
        MemberDuesOnly = Dues,
        GroupDuesAndPayment = GroupDues,
        DonationOnly = Donations,
        MemberFees = Dues,

        /// <summary>
        /// Both (5) and AvailablePostings (6) are values of their own, not bit flags: Dues |
        /// Donations gives 3, which is Activities.
        /// </summary>
        Both = 5,
        AvailablePostings = 6,
        // sp_LST_GetPostingTypes gives every posting type for 0.
        All = 0,
        Member = Dues,
        FrontDesk = Activities,
    }
}
