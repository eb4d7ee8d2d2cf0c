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
        WrongVersion = 7
    }
}
