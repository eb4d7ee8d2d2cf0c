using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// One line read from the import file, with its line number.
    /// </summary>
    public class ImportDataLineDto
    {
        public int RowId { get; set; }

        public string RowData { get; set; }
    }
}
