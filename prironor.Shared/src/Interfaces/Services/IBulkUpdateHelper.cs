/*
 * Builds a list of BulkUpdateDto entries from a settings DTO.
 */
using System.Collections.Generic;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    public interface IBulkUpdateHelper
    {
        List<BulkUpdateDto> BuildUpdateList(IDto settingsDto);
    }
}
