using prironor.Enum;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Exceptions;
using System.Collections.Generic;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Gets or creates lookup table values that are tied to Import Column records, creates log entries, etc...
    /// </summary>
    public interface IImportLookupService
    {
        /// <summary>
        /// Initializes state of the service
        /// </summary>
        IResult Initialize(ImportGeneralSettingsDto settings, IImportLogHelper logHelper);

        /// <summary>
        /// Gets the picklist or list ID for this value.  Creates it when needed.  Logs that the item was important in the event of a match too.
        /// </summary>
        ImportLookupDto GetOrCreateLookupRecord(ColumnDetailDto targetColumnDetailDto, string value);

        /// <summary>
        /// Gets the picklist or system list record ID for this value, otherwise returns null
        /// </summary>
        ImportLookupDto GetLookupRecord(ImportLookupTable lookupTable, string value);

        /// <summary>
        /// Gets the default record for the lookup table, used when an imported value has no match
        /// and a default is applied in its place.
        /// </summary>
        ImportLookupDto GetLookupTableDefault(ImportLookupTable lookupTable);

        /// <summary>
        /// Gets the memberid from the display id mapped value in the column list.
        /// </summary>
        MemberIdForDisplayIdCommandResultsDto GetMappedMemberId(List<ImportRawColumnDataDto> columnDataList, int memberIdColumnNbr);

        /// <summary>
        /// Gets the activity id from the activity name mapped value in the column list.
        /// </summary>        
        ActivityIdForNameCommandResultsDto GetMappedActivityIdAndName(List<ImportRawColumnDataDto> columnDataList, int activityNameColumnNbr);

        /// <summary>
        /// Gets the group id from the group name mapped value in the column list.
        /// </summary>
        GroupIdForNameCommandResultsDto GetMappedGroupIdAndName(List<ImportRawColumnDataDto> columnDataList, int groupNameColumnNbr);
    }
}
