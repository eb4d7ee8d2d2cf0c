/*
 * Validates date ranges across a list of records. checkForGaps is optional and defaults to false.
 */
using System.Collections.Generic;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    public interface IAddressDateRangeService
    {
        bool ValidateRanges(IEnumerable<IDto> recordList, bool checkForGaps = false);
    }
}
