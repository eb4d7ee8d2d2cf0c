using System;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A flag that can be switched on the selected records, for the records it applies to.
    /// </summary>
    public class ToggleFlagDto : SystemListBaseDto
    {
        public RecordUsageTypeEnum RecordUsage { get; set; }
    }
}
