/*
 * Helps maintain a custom field. It sets up data entry from a data type and a criteria type, sets
 * a field limit, and reports the current data type and a limit tip. GetMaxNumberForLength maps a
 * length to a maximum number.
 */
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICustomFieldMaintHelper
    {
        void SetupDataEntryField(CustomFieldDataTypeDto columnDataTypeDto, CustomFieldCriteriaTypeDto columnCriteriaTypeDto);
        void SetFieldLimit(int limit);
        ColumnDataType GetCurrentDataType();
        string LimitTip { get; }
        int GetMaxNumberForLength(int length);
    }
}
