using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// The settings of the Maintain Tables tool.
    /// </summary>
    public class MaintainTablesDto : DtoBase
    {
    }
}
