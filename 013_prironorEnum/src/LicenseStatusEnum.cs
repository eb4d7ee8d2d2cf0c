namespace prironor.Enum
{
    /// <summary>
    /// Result of checking a license.
    /// </summary>
    public enum LicenseStatusEnum
    {
        Valid = 0,
        Invalid = 1,
        Rejected = 2,
        Expired = 3,
        Expiring = 4,
        None = 5,
        Legacy = 6,
        WrongVersion = 7,

        // Other names the callers use for the members above.
        Ok = Valid,
        InvalidLicense = Invalid,
        OffsetNearMaximum = Expiring,
        Blacklisted = Rejected,
        Licensed = Valid,

        InvalidOffset = 8,
        WrongLicenseType = 9,
        ItemNotAvailable = 10,
        Grace = 11,
        Lifetime = 12,
        Expirable = 13,
        Disabled = 14,
        BadVersion = 15,
    }
}
