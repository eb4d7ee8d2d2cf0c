using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Class that captures the export options for a grid
    /// </summary>
    /// <seealso cref="prironor.Shared.Base.DtoBase" />
    public class ExportGridDto : DtoBase
    {
        /// <summary>
        /// Both selections hold whole list items from the cached collections, so the chosen format
        /// and row option are read through their ExportFormat and IsSelectedRowsOnly properties.
        /// </summary>
        private ExportRowsDto _selectedExportRows;
        private ExportFormatDto _selectedExportFormat;

        /// <summary>
        /// Gets or sets the selected export rows.
        /// </summary>
        /// <value>
        /// The selected export rows.
        /// </value>
        [DirtyCheck]
        public ExportRowsDto SelectedExportRows
        {
            get { return _selectedExportRows; }

            // Marked for dirty checking, so a change of selection goes through SetValue and counts
            // toward the object's changed state.
            set { SetValue(ref _selectedExportRows, value); }
        }

        /// <summary>
        /// Gets or sets the selected export format.
        /// </summary>
        /// <value>
        /// The selected export format.
        /// </value>
        [DirtyCheck]
        public ExportFormatDto SelectedExportFormat
        {
            get { return _selectedExportFormat; }

            set { SetValue(ref _selectedExportFormat, value); }
        }

    }
}
