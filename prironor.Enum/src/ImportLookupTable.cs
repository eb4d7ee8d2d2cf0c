/*
 * Numbers each lookup table that an imported value can be matched against. Values 1 to 28 run
 * without gaps, and a second run from 29 to 44 continues after them as distinct members, not
 * aliases.
 */
namespace prironor.Enum
{
    /// <summary>
    /// Lookup table that an imported value is matched against. The numbers are likely tied to the
    /// import mapping, so keep them stable.
    /// </summary>
    public enum ImportLookupTable
    {
        Undefined = 0,
        City = 1,
        State = 2,
        County = 3,
        Country = 4,
        AddressType = 5,
        Gender = 6,
        HomePhoneType = 7,
        WorkPhoneType = 8,
        OtherPhoneType = 9,
        Status = 10,
        Reference = 11,
        Occupation = 12,
        PostingType = 13,
        PaymentMethod = 14,
        RelationshipType = 15,
        GroupRel = 16,
        Items = 17,
        ItemCategories = 18,
        GroupType = 19,
        ActivityType = 20,
        ActivityLocation = 21,
        ActivityLocationType = 22,
        AttendanceStatus = 23,
        AttendanceRole = 24,
        CustomField = 25,
        Group = 26,
        Member = 27,
        Activity = 28,

        /// <summary>
        /// ActivityLoc (29) is a different value from ActivityLocation (21), so a comparison
        /// between them is always false.
        /// </summary>
        ActivityLoc = 29,
        HomePhone = 30,
        WorkPhone = 31,
        OtherPhone = 32,
        ActivityLocType = 33,
        PaymentType = 34,
        BiologicalGender = 35,
        PhoneType = 36,
        GroupName = 37,
        ParticipantCategory = 38,
        ParticipantItem = 39,
        LegacyGroup = 40,
        MemberStatus = 41,
        DefColl = 42,
        /// <summary>
        /// Undefined holds 0, so a default or zeroed ImportLookupTable is Undefined, not None (43).
        /// </summary>
        None = 43,
        EASYPAYTYPE = 44,
    }
}
