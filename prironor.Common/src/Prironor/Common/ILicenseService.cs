/*
 * Contract for generating a license key from its organisation, edition, expiry date and seat
 * count.
 */
using System;

namespace prironor.Common
{
    public interface ILicenseService
    {
        string Generate(string orgName, LicenseTypeEnum versionType, DateTime expiryDate, int seatCount);

        bool Initialize();
    }
}
