/*
 * An empty, cachable SystemListBaseDto subtype for the list of report data types.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports
{
    [CachableCollection(true)]
    public class ReportDataTypeDto : SystemListBaseDto
    {
    }
}
