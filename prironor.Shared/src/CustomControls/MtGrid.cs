#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Read-only list grid whose rows are DTOs. Columns come from the grid column factory, either
    /// from the DTO's shape or from a saved view; selection is read back as DTOs.
    /// </summary>
    [ToolboxItem(true)]
    public class MtGrid : RadGridView, IMtGrid, INotifyPropertyChanged
    {
        private readonly IContainer _components = new Container();
        private RadContextMenu _contextMenu;
        private int _lastRowCount;

        public MtGrid()
        {
            // Every reload of the rows ends in SelectionChanged, and a new data source in
            // DataBindingComplete, so these two cover every change of the row count.
            SelectionChanged += (s, e) => CheckRowCount();
            DataBindingComplete += (s, e) => CheckRowCount();
            // The list buttons bind their Enabled to the selection properties below, so a new
            // selection tells the bindings that those properties changed.
            SelectionChanged += (s, e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        public bool IsNoRowSelected => SelectedRows.Count == 0;

        public bool IsOneRowSelected => SelectedRows.Count == 1;

        public bool IsOneOrMoreRowsSelected => SelectedRows.Count >= 1;

        public bool IsManyRowsSelected => SelectedRows.Count > 1;

        public bool IsAnyRowSelected => SelectedRows.Count > 0;

        /// <summary>
        /// The record behind the current row, or null with no current row.
        /// </summary>
        [Browsable(false)]
        public DtoBase CurrentRowDto => CurrentRow?.DataBoundItem as DtoBase;

        private IGridColumnFactory ColumnFactory => MefService.GetExportedValue<IGridColumnFactory>();

        #endregion

        #region Events

        /// <summary>
        /// Raised when the number of rows shown changes, including to zero.
        /// </summary>
        public event EventHandler<GridRowCountEventArgs> OnRowCountChanged;

        #endregion

        #region Columns and Sort

        /// <summary>
        /// Builds the columns from the DTO's grid column attributes.
        /// </summary>
        public void CreateColumns<T>() where T : IDto, new()
        {
            ColumnFactory?.CreateColumns<T>(this);
        }

        /// <summary>
        /// Applies the DTO's default sort order.
        /// </summary>
        public void SetSort<T>() where T : IDto, new()
        {
            ColumnFactory?.SetSort<T>(this);
        }

        public void CreateViewColumns(ViewDto dto)
        {
            ColumnFactory?.CreateViewColumns(this, dto, false);
        }

        /// <summary>
        /// Same columns as CreateViewColumns, with image columns written as text for the export.
        /// </summary>
        public void CreateViewColumnsForExport(ViewDto dto)
        {
            ColumnFactory?.CreateViewColumns(this, dto, true);
        }

        /// <summary>
        /// Preview of a report's columns while they are being edited.
        /// </summary>
        public void CreateSampleColumnsFromColumnList(List<IGridColumnDto> columnList)
        {
            ColumnFactory?.CreateViewColumnsFromColumnList(this, columnList, true);
        }

        /// <summary>
        /// One row of sample values under the preview columns.
        /// </summary>
        public void CreateSampleDataRow(List<IGridColumnDto> columnList)
        {
            ColumnFactory?.CreateSampleDataRowForColumnList(this, columnList);
        }

        #endregion

        #region Selection

        public List<T> GetSelectedDtos<T>() where T : class, IDto
        {
            return SelectedRows.Select(p => p.DataBoundItem as T).Where(p => p != null).ToList();
        }

        public List<T> GetAllDtos<T>() where T : class, IDto
        {
            return Rows.Select(p => p.DataBoundItem as T).Where(p => p != null).ToList();
        }

        public List<GridViewRowInfo> GetSelectedRowInfos()
        {
            return SelectedRows.ToList();
        }

        public List<GridViewRowInfo> GetAllRowInfos()
        {
            return Rows.ToList();
        }

        public void UnselectAll()
        {
            ClearSelection();
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// The grid's own right-click menu; callers add their items to it, then activate it.
        /// </summary>
        public RadContextMenu GetContextMenu()
        {
            return _contextMenu ?? (_contextMenu = new RadContextMenu(_components));
        }

        /// <summary>
        /// Shows the menu from GetContextMenu on a right click in the grid.
        /// </summary>
        public void ActivateContextMenu()
        {
            new RadContextMenuManager().SetRadContextMenu(this, GetContextMenu());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows or hides the search box, above the rows or below them.
        /// </summary>
        public void EnableSearching(bool isEnabled = true, bool searchRowPositionTop = true)
        {
            AllowSearchRow = isEnabled;
            SearchRowPosition = searchRowPositionTop ? SystemRowPosition.Top : SystemRowPosition.Bottom;
        }

        public void SetFocusToSearchBox()
        {
            FocusSearchRow();
        }

        public void SetReadOnly()
        {
            ReadOnly = true;
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Raises OnRowCountChanged when the row count differs from the last one reported.
        /// </summary>
        private void CheckRowCount()
        {
            var rowCount = RowCount;
            if (rowCount == _lastRowCount)
                return;

            _lastRowCount = rowCount;
            OnRowCountChanged?.Invoke(this, new GridRowCountEventArgs(rowCount));
        }

        #endregion
    }
}
