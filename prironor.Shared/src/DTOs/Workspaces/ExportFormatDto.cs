using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Gets the valid Export Formats
    /// </summary>
    /// <seealso cref="prironor.Shared.DTOs.General.SystemListBaseDto" />
    [CachableCollection(true)]
    public class ExportFormatDto : SystemListBaseDto
    {
        /// <summary>
        /// Gets the export format
        /// </summary>
        /// <value>
        /// The export format.
        /// </value>
        public GridExportFormat ExportFormat
        {
            get
            {
                // Maps the stored list value onto the enum by matching each member's integer
                // value.
                switch (DataValueProperty)
                {
                    case (int)GridExportFormat.PDF:
                        return GridExportFormat.PDF;

                    case (int)GridExportFormat.XLSX:
                        return GridExportFormat.XLSX;

                    case (int)GridExportFormat.CSV:
                        return GridExportFormat.CSV;

                    case (int)GridExportFormat.HTML:
                        return GridExportFormat.HTML;

                    // Any value that matches none of the four formats, including zero if no member
                    // has that value, falls back to PDF rather than failing.
                    default:
                        return GridExportFormat.PDF;
                }
            }
        }
    }
}
