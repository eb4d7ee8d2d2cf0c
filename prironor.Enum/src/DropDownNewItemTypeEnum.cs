/*
 * Values for new-item entries in drop-down lists, all negative, running from -145 down to -154.
 */
namespace prironor.Enum
{
    public enum DropDownNewItemTypeEnum
    {
        AddressType = -145,
        City = -146,
        Status = -147,
        Reference = -148,
        Occupation = -149,
        County = -150,
        ActivityType = -151,
        ActivityLocation = -152,
        GroupType = -153,

        // Other names the callers use for the members above.
        NewAddressType = AddressType,
        NewCity = City,
        NewCounty = County,
        MemberGroupType = GroupType,
        Referral = Reference,

        LocationType = -154,
    }
}
