/*
 * Parses a data string against a DriverLicenseDto passed in, and reports the outcome as an
 * IResult.
 */
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDriverLicenseScanService
    {
        IResult ParseData(string dataString, DriverLicenseDto dataDto);
    }
}
