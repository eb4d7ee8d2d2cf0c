using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// The settings page of a report that has no settings of its own; nothing to edit, never dirty.
    /// </summary>
    public class DefaultSettingsMaintDto : DtoBase, IReportSettingsMaintDto
    {
    }
}
