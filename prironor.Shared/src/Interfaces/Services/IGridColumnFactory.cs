using System.Collections.Generic;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.UI;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that creates grid column lists based on workspace view criteria and data shape criteria
    /// </summary>
    public interface IGridColumnFactory
    {
        /// <summary>
        /// Create the default columns for the provided grid based on the shape of the Dto.
        /// Needed for any grids that are not represented in the view tables
        /// </summary>
        void CreateColumns<T>(RadGridView grid) where T : IDto, new();

        /// <summary>
        /// Create columns for a grid based on the grid column properties in a view Dto
        /// </summary>
        void CreateViewColumns(RadGridView grid, ViewDto dto, bool isForExport);

        /// <summary>
        /// Create columns for a grid based on the grid column properties in a passed list of view Column Dtos. ViewId should be equal to SampleDataset.
        /// </summary>
        void CreateViewColumnsFromColumnList(RadGridView grid, List<IGridColumnDto> viewColumnData, bool isPreviewOnly = false);

        /// <summary>
        /// Create a data row in the target grid from the supplied grid column list.  ViewId should be equal to SampleDataset.
        /// </summary>
        void CreateSampleDataRowForColumnList(RadGridView grid, List<IGridColumnDto> viewColumnData);

        /// <summary>
        /// Get the sample data for an export preview
        /// </summary>
        List<ColumnDetailSampleDto> GetSampleData();

        /// <summary>
        /// Set the default sort order for the supplied grid.
        /// </summary>
        void SetSort<T>(RadGridView grid) where T : IDto, new();
    }
}
