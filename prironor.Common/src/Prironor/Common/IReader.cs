/*
 * The read side of a license key: SetKey loads the key, then the other members check it against a
 * licensee and extract its edition, seats and expiry.
 */
using System;
using System.Security;

namespace prironor.Common
{
    public interface IReader
    {
        bool ValidateChecksum();

        bool ReleaseCheck(string licensee, LicenseTypeEnum versionType);

        bool OffsetCheck(string licensee, LicenseTypeEnum versionType);

        int GetSeatCount();

        LicenseTypeEnum GetVersionType();

        DateTime GetExpiryDate();

        int GetRemainingDays();

        bool SetKey(SecureString key);
    }
}
