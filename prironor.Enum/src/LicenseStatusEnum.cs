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

        // Other names the callers use for the members above: the licence checks
        // (LicenseHelperService) set them and the notice (LicenseEntryViewModel) reads them, so a
        // missing key is the unregistered state, a key that fails its checks is invalid.
        Ok = Valid,
        InvalidLicense = None,
        OffsetNearMaximum = Expiring,
        Blacklisted = Rejected,
        Licensed = Valid,

        InvalidOffset = Invalid,
        WrongLicenseType = WrongVersion,
        ItemNotAvailable = Legacy,
        Grace = 11,
        Lifetime = 12,
        Expirable = None,
        Disabled = Rejected,
        BadVersion = Legacy,
    }
}
