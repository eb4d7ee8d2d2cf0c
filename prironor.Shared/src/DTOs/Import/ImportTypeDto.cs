using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// A kind of data that can be imported, for the import type drop-down.
    /// </summary>
    public class ImportTypeDto : SystemListBaseDto
    {
    }
}
