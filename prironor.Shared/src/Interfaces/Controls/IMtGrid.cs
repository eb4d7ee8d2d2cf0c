/*
 * Contract for a grid control built on Telerik row types. It covers binding a data source, asking
 * how many rows are selected, and typed access to the rows as DTOs or row infos. Columns can be
 * created from a DTO type or from a ViewDto. It also offers layout, read-only, selection and
 * search-box controls.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;

#endregion

namespace prironor.Shared.Interfaces.Controls
{
    public interface IMtGrid
    {
        object DataSource { get; set; }

        bool IsNoRowSelected { get; }

        bool IsOneRowSelected { get; }

        bool IsOneOrMoreRowsSelected { get; }

        bool IsManyRowsSelected { get; }
        
        bool IsAnyRowSelected { get; }

        DtoBase CurrentRowDto { get; }
        GridViewRowInfo CurrentRow { get; }
        GridViewRowCollection Rows { get; }
        int RowCount { get; }

        event EventHandler SelectionChanged;

        event MouseEventHandler MouseDoubleClick;

        void EnableSearching(bool isEnabled, bool searchRowPositionTop = true);

        /// <summary>
        /// The new() constraint lets an implementation create a T instance.
        /// </summary>
        void CreateColumns<T>() where T : IDto, new();

        /// <summary>
        /// Both typed lists are constrained to class and IDto, so callers name the concrete DTO
        /// type of the rows.
        /// </summary>
        List<T> GetSelectedDtos<T>() where T : class, IDto;
        List<T> GetAllDtos<T>() where T : class, IDto;
        List<GridViewRowInfo> GetSelectedRowInfos();
        List<GridViewRowInfo> GetAllRowInfos();

        void CreateViewColumns(ViewDto dto);

        void CreateViewColumnsForExport(ViewDto dto);

        void SuspendLayout();

        void ResumeLayout();

        void SetReadOnly();

        void SelectAll();

        void UnselectAll();

        void SetFocusToSearchBox();

        void EnsureCurrentRowVisible();
    }
}
