using System;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One choice of the Maintain Tables tool: the action and its name.
    /// </summary>
    public class MaintainTablesActionDto
    {
        public MaintainTablesActionTypeEnum MaintType { get; set; }

        public string Name { get; set; }
    }
}
