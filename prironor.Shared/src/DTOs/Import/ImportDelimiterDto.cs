using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// A column delimiter the import file can use, with the name shown for it.
    /// </summary>
    public class ImportDelimiterDto : DtoBase
    {
        public char DelimiterChar { get; set; }

        public string DisplayName { get; set; }

        public bool IsDefault { get; set; }
    }
}
