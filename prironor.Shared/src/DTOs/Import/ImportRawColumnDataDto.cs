using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// One column of an import data line: its zero-based number and its text.
    /// </summary>
    public class ImportRawColumnDataDto
    {
        public int ColumnNumber { get; set; }

        public string ColumnValue { get; set; }
    }
}
