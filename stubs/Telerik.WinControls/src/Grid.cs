// Stand-in for RadGridView of Telerik UI for WinForms and its columns, rows, templates and event
// arguments. Built on a System.Windows.Forms DataGridView in unbound mode: the grid reads the bound
// DTOs, filters (descriptors and the search row), sorts (descriptors or a header click), formats each
// column's values (FormatString, DataTypeConverter) and shows one DataGridView row per item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Export;

namespace Telerik.WinControls.UI.Export
{
    public enum HiddenOption { DoNotExport, ExportAlways, ExportAsHidden }

    /// <summary>How a column's values are typed in a spreadsheet export.</summary>
    public enum DisplayFormatType
    {
        None, GeneralDate, LongDate, MediumDate, ShortDate, LongTime, MediumTime, ShortTime, Currency, Standard,
        Scientific, Percentage, Fixed, General, GeneralNumber, Text, Custom, Date, Time, NumericFormat2, DateTime
    }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewSelectionMode { FullRowSelect, CellSelect }
    public enum SystemRowPosition { Top, Bottom }

    /// <summary>The view definition of a template; only the plain table view exists here.</summary>
    public class TableViewDefinition
    {
    }

    #region Columns

    /// <summary>A grid column bound to the property FieldName of each row's item.</summary>
    public class GridViewDataColumn
    {
        private string _headerText;
        private int _width = 100;
        private bool _isVisible = true;
        private int _minWidth = 5;

        internal RadGridView Owner { get; set; }
        internal DataGridViewColumn GridColumn { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public object Tag { get; set; }
        public int MaxWidth { get; set; }
        public bool WrapText { get; set; }
        public bool AllowSearching { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoEllipsis { get; set; }
        public string FormatString { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public TypeConverter DataTypeConverter { get; set; }
        public object DataSourceNullValue { get; set; }
        public DisplayFormatType ExcelExportType { get; set; }
        public string ExcelExportFormatString { get; set; }
        public Type DataType { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public string HeaderText
        {
            get => _headerText ?? Name;
            set { _headerText = value; if (GridColumn != null) GridColumn.HeaderText = value; }
        }

        public int Width
        {
            get => GridColumn?.Width ?? _width;
            set { _width = value; if (GridColumn != null && value > 0) GridColumn.Width = value; }
        }

        public int MinWidth
        {
            get => _minWidth;
            set { _minWidth = value; if (GridColumn != null) GridColumn.MinimumWidth = Math.Max(2, value); }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set { _isVisible = value; if (GridColumn != null) GridColumn.Visible = value; }
        }

        public int Index => Owner?.Columns.IndexOf(this) ?? -1;

        /// <summary>The WinForms column that shows this column's values.</summary>
        internal virtual DataGridViewColumn CreateGridColumn() => new DataGridViewTextBoxColumn();

        /// <summary>The value as the WinForms cell shows it.</summary>
        internal virtual object GetDisplayValue(object raw)
        {
            if ((raw == null || raw is DBNull) && DataSourceNullValue != null && DataTypeConverter != null) raw = DataSourceNullValue;
            if (DataTypeConverter != null && raw != null && DataTypeConverter.CanConvertTo(typeof(string)))
            {
                raw = DataTypeConverter.ConvertTo(null, FormatInfo as CultureInfo ?? CultureInfo.CurrentCulture, raw, typeof(string));
            }
            return FormatText(raw);
        }

        /// <summary>The value formatted with FormatString as text.</summary>
        internal string FormatText(object raw)
        {
            if (raw == null || raw is DBNull) return string.Empty;
            if (raw is Image) return string.Empty;
            var provider = FormatInfo ?? CultureInfo.CurrentCulture;
            if (!string.IsNullOrEmpty(FormatString))
            {
                try
                {
                    return FormatString.Contains("{0") ? string.Format(provider, FormatString, raw)
                        : raw is IFormattable f ? f.ToString(FormatString, provider) : raw.ToString();
                }
                catch (FormatException)
                {
                    return raw.ToString();
                }
            }
            return raw is IFormattable formattable ? formattable.ToString(null, provider) : raw.ToString();
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) { Name = fieldName; FieldName = fieldName; }
        public int MaxLength { get; set; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { TextAlignment = ContentAlignment.MiddleRight; }
        public GridViewDecimalColumn(string fieldName) : this() { Name = fieldName; FieldName = fieldName; }
        public int DecimalPlaces { get; set; } = 2;
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { }
        public GridViewDateTimeColumn(string fieldName) { Name = fieldName; FieldName = fieldName; }
        public string CustomFormat { get; set; }
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { }
        public GridViewImageColumn(string fieldName) { Name = fieldName; FieldName = fieldName; }

        /// <summary>
        /// ImageAlignment, TextImageRelation and ImageLayout are only stored here: images are
        /// always drawn with the inner column's Normal layout. Telerik places and scales the image
        /// in the cell by these settings.
        /// </summary>
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public TextImageRelation TextImageRelation { get; set; }
        public ImageLayout ImageLayout { get; set; }

        internal override DataGridViewColumn CreateGridColumn()
        {
            return new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal, DefaultCellStyle = { NullValue = null } };
        }

        internal override object GetDisplayValue(object raw)
        {
            if ((raw == null || raw is DBNull) && DataSourceNullValue != null) raw = DataSourceNullValue;
            if (raw is Image) return raw;
            // A yes/no value shows as a check box, ticked for yes, as a check box column draws it.
            if (raw is bool flag) return CheckBoxImage(flag);
            if (DataTypeConverter != null && raw != null && DataTypeConverter.CanConvertTo(typeof(Image)))
            {
                return DataTypeConverter.ConvertTo(null, CultureInfo.CurrentCulture, raw, typeof(Image)) as Image;
            }
            if (raw is byte[] bytes && bytes.Length > 0)
            {
                try
                {
                    using (var ms = new System.IO.MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms));
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            return null;
        }

        private static readonly Image[] CheckBoxImages = new Image[2];

        private static Image CheckBoxImage(bool check)
        {
            var index = check ? 1 : 0;
            if (CheckBoxImages[index] != null) return CheckBoxImages[index];
            var image = new Bitmap(13, 13);
            using (var g = Graphics.FromImage(image)) ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, check ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            return CheckBoxImages[index] = image;
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { TextAlignment = ContentAlignment.MiddleCenter; }
        public GridViewCheckBoxColumn(string fieldName) : this() { Name = fieldName; FieldName = fieldName; }
        public bool ThreeState { get; set; }

        internal override DataGridViewColumn CreateGridColumn() => new DataGridViewCheckBoxColumn { ThreeState = ThreeState };

        internal override object GetDisplayValue(object raw)
        {
            if ((raw == null || raw is DBNull) && DataSourceNullValue != null) raw = DataSourceNullValue;
            if (DataTypeConverter != null && raw != null && DataTypeConverter.CanConvertTo(typeof(ToggleState)))
            {
                raw = DataTypeConverter.ConvertTo(null, CultureInfo.CurrentCulture, raw, typeof(ToggleState));
            }
            switch (raw)
            {
                case ToggleState ts: return ThreeState ? (object)(ts == ToggleState.On ? CheckState.Checked : ts == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate) : ts == ToggleState.On;
                case bool b: return b;
                case string s: return s == "Y" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
                case null: return false;
                default: return Convert.ToBoolean(raw, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>The grid's columns, by index or by name.</summary>
    public class GridViewColumnCollection : NotifyingCollection<GridViewDataColumn>
    {
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);

        public bool Contains(string name) => this[name] != null;

        public bool Remove(string name)
        {
            var column = this[name];
            return column != null && Remove(column);
        }
    }

    #endregion

    #region Rows and cells

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo _row;
        private readonly int _columnIndex;

        internal GridViewCellInfo(GridViewRowInfo row, int columnIndex)
        {
            _row = row;
            _columnIndex = columnIndex;
        }

        public GridViewDataColumn ColumnInfo => _row.Grid.Columns[_columnIndex];
        public GridViewRowInfo RowInfo => _row;

        public object Value
        {
            get => _row.Grid.GetRawValue(_row, ColumnInfo);
            // Setting a value stores it on this row only, where it then shadows the item's
            // property for that column. The bound item is never written, and on a bound row the
            // value is gone once RefreshRows builds new rows. In Telerik, a value set on a bound
            // row's cell is passed on to the data item.
            set => _row.Grid.SetUnboundValue(_row, _columnIndex, value);
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo _row;

        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }

        public GridViewCellInfo this[int index] => new GridViewCellInfo(_row, index);
        public GridViewCellInfo this[string name] => new GridViewCellInfo(_row, _row.Grid.Columns.IndexOf(_row.Grid.Columns[name]));
        public int Count => _row.Grid.Columns.Count;
    }

    /// <summary>A row: the bound item (DataBoundItem) or, unbound, its own cell values.</summary>
    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView grid, object item)
        {
            Grid = grid;
            DataBoundItem = item;
            Cells = new GridViewCellInfoCollection(this);
        }

        internal RadGridView Grid { get; }
        internal Dictionary<int, object> UnboundValues { get; } = new Dictionary<int, object>();
        internal DataGridViewRow GridRow { get; set; }

        public object DataBoundItem { get; }
        public GridViewCellInfoCollection Cells { get; }
        public object Tag { get; set; }
        public int Index => GridRow?.Index ?? -1;
        public bool IsVisible => GridRow?.Visible ?? false;

        public bool IsSelected
        {
            get => GridRow?.Selected ?? false;
            set { if (GridRow != null) GridRow.Selected = value; }
        }

        public bool IsCurrent
        {
            get => GridRow != null && Grid.InnerGrid.CurrentRow == GridRow;
            set { if (value) Grid.MakeCurrent(this); }
        }
    }

    /// <summary>The rows shown, after filtering and sorting.</summary>
    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView _grid;

        internal GridViewRowCollection(RadGridView grid) { _grid = grid; }

        public int Count => _grid.ViewRows.Count;
        public GridViewRowInfo this[int index] => _grid.ViewRows[index];

        public void Clear() => _grid.ClearUnboundRows();

        /// <summary>Adds an empty unbound row and returns it.</summary>
        public GridViewRowInfo AddNew() => _grid.AddUnboundRow();

        public int IndexOf(GridViewRowInfo row) => _grid.ViewRows.IndexOf(row);

        public IEnumerator<GridViewRowInfo> GetEnumerator() => _grid.ViewRows.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly List<GridViewRowInfo> _rows;

        internal GridViewSelectedRowsCollection(List<GridViewRowInfo> rows) { _rows = rows; }

        public int Count => _rows.Count;
        public GridViewRowInfo this[int index] => _rows[index];
        public IEnumerator<GridViewRowInfo> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewDataColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; }
        public GridViewDataColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
        public object Value => Row == null || Column == null ? null : Row.Cells[ColumnIndex].Value;
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    /// <summary>The focused cell of the grid.</summary>
    public class GridDataCellElement : RadElement
    {
        internal GridDataCellElement(GridViewRowInfo row, GridViewDataColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public object Value => RowInfo?.Cells[ColumnInfo.Index].Value;
    }

    public class RadGridViewElement : RadElement
    {
        private readonly RadGridView _grid;

        internal RadGridViewElement(RadGridView grid) { _grid = grid; }

        public bool ShowHorizontalLine
        {
            get => _grid.InnerGrid.CellBorderStyle != DataGridViewCellBorderStyle.None;
            set => _grid.InnerGrid.CellBorderStyle = value ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.None;
        }
    }

    #endregion

    /// <summary>The grid's table template: columns, sorting, filtering and the user's permissions.</summary>
    public class MasterGridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _grid;
        private GridViewAutoSizeColumnsMode _autoSizeColumnsMode;

        internal MasterGridViewTemplate(RadGridView grid)
        {
            _grid = grid;
            Columns = new GridViewColumnCollection();
            SortDescriptors = new SortDescriptorCollection();
            FilterDescriptors = new FilterDescriptorCollection();
        }

        public GridViewColumnCollection Columns { get; }
        public SortDescriptorCollection SortDescriptors { get; }
        public FilterDescriptorCollection FilterDescriptors { get; }
        public TableViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();
        /// <summary>
        /// The permissions to add, delete and edit rows default to false in this stub and are never
        /// read. The inner grid is always read-only and shows no new row. In Telerik they default
        /// to true, so a new row is shown and cells can be edited and deleted.
        /// </summary>
        public bool AllowAddNewRow { get; set; }
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowEditRow { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool ShowFilteringRow { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableFiltering { get => _grid.EnableFiltering; set => _grid.EnableFiltering = value; }
        public bool EnableSorting { get => _grid.EnableSorting; set => _grid.EnableSorting = value; }
        public bool MultiSelect { get => _grid.MultiSelect; set => _grid.MultiSelect = value; }
        public bool AllowRowResize { get => _grid.AllowRowResize; set => _grid.AllowRowResize = value; }
        public bool AllowColumnReorder { get => _grid.AllowColumnReorder; set => _grid.AllowColumnReorder = value; }
        public bool AllowColumnResize { get => _grid.AllowColumnResize; set => _grid.AllowColumnResize = value; }
        public bool ShowColumnHeaders { get => _grid.ShowColumnHeaders; set => _grid.ShowColumnHeaders = value; }
        public bool ShowRowHeaderColumn { get => _grid.ShowRowHeaderColumn; set => _grid.ShowRowHeaderColumn = value; }
        public GridViewRowCollection Rows => _grid.Rows;
        public object DataSource { get => _grid.DataSource; set => _grid.DataSource = value; }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => _autoSizeColumnsMode;
            set
            {
                _autoSizeColumnsMode = value;
                _grid.InnerGrid.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        public void BeginInit() => _grid.BeginInit();
        public void EndInit() => _grid.EndInit();
        public void Refresh() => _grid.RefreshRows();
    }

    /// <summary>
    /// Shows a list of items (DataSource: any IEnumerable, IBindingList changes followed) in columns.
    /// Rows are filtered by FilterDescriptors and the search row, sorted by SortDescriptors (a click
    /// on a header sorts by that column) and read back through Rows, CurrentRow and SelectedRows.
    /// </summary>
    public class RadGridView : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private int _initCount;
        private object _dataSource;
        private IBindingList _boundList;
        private bool _refreshing;
        private bool _rebuilding;
        private object _heldCurrent;
        private HashSet<object> _heldSelected;
        private bool _shown;
        private bool _selectionUnannounced;
        private string _searchText = string.Empty;
        private readonly TextBox _searchBox;
        private readonly List<GridViewRowInfo> _viewRows = new List<GridViewRowInfo>();
        private readonly List<GridViewRowInfo> _unboundRows = new List<GridViewRowInfo>();
        private readonly Dictionary<Type, PropertyDescriptorCollection> _propertyCache = new Dictionary<Type, PropertyDescriptorCollection>();
        /// <summary>
        /// The theme name is only stored and no theme is applied, whereas a Telerik control takes
        /// its look from the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });

        public event EventHandler SelectionChanged;
        public event EventHandler CurrentRowChanged;
        public event EventHandler DataBindingComplete;
        public event EventHandler DataSourceChanged;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;

        public RadGridView()
        {
            InnerGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
                StandardTab = true
            };
            _searchBox = new TextBox { Dock = DockStyle.Top, Visible = false };
            _searchBox.TextChanged += (s, e) => SearchText = _searchBox.Text;
            Controls.Add(InnerGrid);
            Controls.Add(_searchBox);

            MasterTemplate = new MasterGridViewTemplate(this);
            Rows = new GridViewRowCollection(this);
            GridViewElement = new RadGridViewElement(this);
            MasterTemplate.Columns.CollectionChanged += (s, e) => RebuildColumns();
            MasterTemplate.SortDescriptors.CollectionChanged += (s, e) => RefreshRows();
            MasterTemplate.FilterDescriptors.CollectionChanged += (s, e) => RefreshRows();

            // Mono's grid clears its selection as it is disposed; a grid going away reports no
            // change of selection (a dialog's choice is read after the dialog closes).
            InnerGrid.SelectionChanged += (s, e) => { if (!_refreshing && !_rebuilding && !Disposing && !IsDisposed) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            InnerGrid.CurrentCellChanged += (s, e) => { if (!_refreshing && !_rebuilding) CurrentRowChanged?.Invoke(this, EventArgs.Empty); };
            InnerGrid.CellClick += (s, e) => CellClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
            InnerGrid.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
            InnerGrid.ColumnHeaderMouseClick += InnerGrid_ColumnHeaderMouseClick;
            InnerGrid.ColumnWidthChanged += InnerGrid_ColumnWidthChanged;
            InnerGrid.MouseClick += (s, e) => OnMouseClick(e);
            InnerGrid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            InnerGrid.MouseDown += (s, e) => OnMouseDown(e);
            InnerGrid.MouseUp += (s, e) => OnMouseUp(e);
            // Mono's grid adds a Ctrl or Shift clicked row to the selection even where MultiSelect is
            // false: the row clicked (made current) stays selected alone.
            InnerGrid.MouseUp += (s, e) => { if (!MultiSelect && InnerGrid.SelectedRows.Count > 1) foreach (var row in InnerGrid.SelectedRows.Cast<DataGridViewRow>().ToList()) row.Selected = row == InnerGrid.CurrentRow; };
            InnerGrid.Click += (s, e) => OnClick(e);
            InnerGrid.DoubleClick += (s, e) => OnDoubleClick(e);
            InnerGrid.KeyDown += (s, e) => OnKeyDown(e);
            InnerGrid.KeyUp += (s, e) => OnKeyUp(e);
            InnerGrid.GotFocus += (s, e) => OnGotFocus(e);
            InnerGrid.LostFocus += (s, e) => OnLostFocus(e);
            InnerGrid.DataError += (s, e) => e.ThrowException = false;
        }

        /// <summary>The WinForms grid that shows the rows.</summary>
        public DataGridView InnerGrid { get; }

        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public SortDescriptorCollection SortDescriptors => MasterTemplate.SortDescriptors;
        public FilterDescriptorCollection FilterDescriptors => MasterTemplate.FilterDescriptors;
        public GridViewRowCollection Rows { get; }
        public RadGridViewElement GridViewElement { get; }
        internal List<GridViewRowInfo> ViewRows => _viewRows;

        /// <summary>
        /// No group panel is shown and rows are never grouped here, whatever these flags hold.
        /// Telerik shows the group panel by default and groups the rows by the columns dragged onto
        /// it.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool AllowRowReorder { get; set; }
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set => MasterTemplate.AllowAddNewRow = value; }
        public bool AllowDeleteRow { get => MasterTemplate.AllowDeleteRow; set => MasterTemplate.AllowDeleteRow = value; }
        public bool AllowEditRow { get => MasterTemplate.AllowEditRow; set => MasterTemplate.AllowEditRow = value; }
        public bool AutoGenerateColumns { get => MasterTemplate.AutoGenerateColumns; set => MasterTemplate.AutoGenerateColumns = value; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => MasterTemplate.AutoSizeColumnsMode; set => MasterTemplate.AutoSizeColumnsMode = value; }
        /// <summary>
        /// ReadOnly defaults to true in this stub and is never read, since the inner grid stays
        /// read-only either way. In Telerik the grid starts out editable.
        /// </summary>
        public bool ReadOnly { get; set; } = true;

        public bool MultiSelect { get => InnerGrid.MultiSelect; set => InnerGrid.MultiSelect = value; }
        public bool AllowColumnReorder { get => InnerGrid.AllowUserToOrderColumns; set => InnerGrid.AllowUserToOrderColumns = value; }
        public bool AllowColumnResize { get => InnerGrid.AllowUserToResizeColumns; set => InnerGrid.AllowUserToResizeColumns = value; }
        public bool AllowRowResize { get => InnerGrid.AllowUserToResizeRows; set => InnerGrid.AllowUserToResizeRows = value; }
        public bool ShowColumnHeaders { get => InnerGrid.ColumnHeadersVisible; set => InnerGrid.ColumnHeadersVisible = value; }
        public bool ShowRowHeaderColumn { get => InnerGrid.RowHeadersVisible; set => InnerGrid.RowHeadersVisible = value; }

        public bool EnableAlternatingRowColor
        {
            get => !InnerGrid.AlternatingRowsDefaultCellStyle.BackColor.IsEmpty;
            set => InnerGrid.AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(240, 245, 250) : Color.Empty;
        }

        public GridViewSelectionMode SelectionMode
        {
            get => InnerGrid.SelectionMode == DataGridViewSelectionMode.CellSelect ? GridViewSelectionMode.CellSelect : GridViewSelectionMode.FullRowSelect;
            set => InnerGrid.SelectionMode = value == GridViewSelectionMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>Shows the search box; typed text keeps the rows whose searchable cells contain it.</summary>
        public bool AllowSearchRow
        {
            get => _searchBox.Visible;
            set
            {
                _searchBox.Visible = value;
                if (!value) SearchText = string.Empty;
            }
        }

        public SystemRowPosition SearchRowPosition
        {
            get => _searchBox.Dock == DockStyle.Bottom ? SystemRowPosition.Bottom : SystemRowPosition.Top;
            set => _searchBox.Dock = value == SystemRowPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
        }

        /// <summary>The search row's text.</summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                value = value ?? string.Empty;
                if (_searchBox.Text != value) _searchBox.Text = value;
                if (_searchText == value) return;
                _searchText = value;
                RefreshRows();
            }
        }

        /// <summary>Puts the focus in the search row.</summary>
        public void FocusSearchRow()
        {
            if (_searchBox.Visible) _searchBox.Focus();
        }

        [Bindable(true)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_boundList != null) _boundList.ListChanged -= BoundList_ListChanged;
                _dataSource = value;
                _boundList = value as IBindingList;
                if (_boundList == null && value is IListSource source) _boundList = source.GetList() as IBindingList;
                if (_boundList != null) _boundList.ListChanged += BoundList_ListChanged;
                if (value != null) _unboundRows.Clear();
                RefreshRows();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
                DataBindingComplete?.Invoke(this, EventArgs.Empty);
            }
        }

        public int RowCount
        {
            get => _viewRows.Count;
            set
            {
                if (_dataSource != null) return;
                while (_unboundRows.Count > value) _unboundRows.RemoveAt(_unboundRows.Count - 1);
                while (_unboundRows.Count < value) _unboundRows.Add(new GridViewRowInfo(this, null));
                RefreshRows();
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get
            {
                var row = InnerGrid.CurrentRow;
                return row == null ? null : _viewRows.FirstOrDefault(r => r.GridRow == row);
            }
            set => MakeCurrent(value);
        }

        public GridViewDataColumn CurrentColumn
        {
            get
            {
                var cell = InnerGrid.CurrentCell;
                return cell == null ? null : Columns.FirstOrDefault(c => c.GridColumn == InnerGrid.Columns[cell.ColumnIndex]);
            }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                var selected = new HashSet<DataGridViewRow>();
                foreach (DataGridViewRow row in InnerGrid.SelectedRows) selected.Add(row);
                foreach (DataGridViewCell cell in InnerGrid.SelectedCells) selected.Add(cell.OwningRow);
                return new GridViewSelectedRowsCollection(_viewRows.Where(r => r.GridRow != null && selected.Contains(r.GridRow)).ToList());
            }
        }

        /// <summary>The focused cell, or null.</summary>
        public RadElement FocusedElement
        {
            get
            {
                var row = CurrentRow;
                var column = CurrentColumn;
                return row == null || column == null ? null : new GridDataCellElement(row, column);
            }
        }

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) RebuildColumns();
        }

        public void BeginUpdate() => _initCount++;
        public void EndUpdate() => EndInit();

        public void SelectAll() => InnerGrid.SelectAll();
        public void ClearSelection() => InnerGrid.ClearSelection();

        /// <summary>Copies the selected cells to the clipboard as text.</summary>
        public void Copy()
        {
            var content = InnerGrid.GetClipboardContent();
            if (content != null) Clipboard.SetDataObject(content);
        }

        public void Refresh(bool rows)
        {
            if (rows) RefreshRows();
            base.Refresh();
        }

        /// <summary>Scrolls so that the current row is visible.</summary>
        public void EnsureCurrentRowVisible()
        {
            var row = InnerGrid.CurrentRow;
            if (row != null && row.Index >= 0 && row.Visible) InnerGrid.FirstDisplayedScrollingRowIndex = row.Index;
        }

        internal void MakeCurrent(GridViewRowInfo row)
        {
            if (row?.GridRow == null) return;
            var column = InnerGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (column != null) InnerGrid.CurrentCell = row.GridRow.Cells[column.Index];
        }

        /// <summary>Raises ContextMenuOpening; false when a handler cancels.</summary>
        internal bool RaiseContextMenuOpening(RadContextMenu menu)
        {
            var args = new ContextMenuOpeningEventArgs(menu);
            ContextMenuOpening?.Invoke(this, args);
            return !args.Cancel;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            InnerGrid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        /// <summary>
        /// Rows bound before the grid first comes on screen (a window still loading, a hidden page)
        /// are announced again as it does, as the grid makes its first row current when it loads:
        /// a screen that listens after binding its rows learns the row it shows highlighted.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible || _shown) return;
            _shown = true;
            if (!_selectionUnannounced) return;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            CurrentRowChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!InnerGrid.Focused && !_searchBox.Focused) InnerGrid.Focus();
        }

        #region Values

        private PropertyDescriptor FindProperty(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name)) return null;
            if (item is ICustomTypeDescriptor) return TypeDescriptor.GetProperties(item).Find(name, true);
            var type = item.GetType();
            if (!_propertyCache.TryGetValue(type, out var properties))
            {
                properties = TypeDescriptor.GetProperties(type);
                _propertyCache[type] = properties;
            }
            return properties.Find(name, true);
        }

        /// <summary>The cell's value: the item's FieldName property, or the unbound value.</summary>
        internal object GetRawValue(GridViewRowInfo row, GridViewDataColumn column)
        {
            if (row == null || column == null) return null;
            var index = Columns.IndexOf(column);
            if (row.UnboundValues.TryGetValue(index, out var value)) return value;
            if (row.DataBoundItem == null) return null;
            var property = FindProperty(row.DataBoundItem, column.FieldName ?? column.Name);
            return property?.GetValue(row.DataBoundItem);
        }

        /// <summary>The cell's value as text (after the column's converter and format).</summary>
        internal string GetFormattedText(GridViewRowInfo row, GridViewDataColumn column)
        {
            var raw = GetRawValue(row, column);
            var display = column.GetDisplayValue(raw);
            if (display is Image || column is GridViewImageColumn) return column.DataTypeConverter != null && raw != null ? Convert.ToString(raw) : string.Empty;
            if (display is bool b) return b ? "Yes" : "No";
            return Convert.ToString(display, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        internal void SetUnboundValue(GridViewRowInfo row, int columnIndex, object value)
        {
            row.UnboundValues[columnIndex] = value;
            if (row.GridRow != null && columnIndex >= 0 && columnIndex < Columns.Count)
            {
                row.GridRow.Cells[columnIndex].Value = Columns[columnIndex].GetDisplayValue(value);
            }
        }

        internal GridViewRowInfo AddUnboundRow()
        {
            var row = new GridViewRowInfo(this, null);
            _unboundRows.Add(row);
            RefreshRows();
            return row;
        }

        internal void ClearUnboundRows()
        {
            _unboundRows.Clear();
            if (_dataSource == null) RefreshRows();
        }

        #endregion

        #region Building

        private void RebuildColumns()
        {
            if (_initCount > 0) return;
            // The inner grid drops its rows with its columns: their current and selected items are
            // held for the rows shown again.
            if (_heldSelected == null) (_heldCurrent, _heldSelected) = (CurrentRow?.DataBoundItem, SelectedItems());
            _rebuilding = true;
            InnerGrid.Columns.Clear();
            for (int i = 0; i < Columns.Count; i++)
            {
                var column = Columns[i];
                column.Owner = this;
                var gridColumn = column.CreateGridColumn();
                gridColumn.Name = column.Name ?? column.FieldName ?? ("Column" + i);
                gridColumn.HeaderText = column.HeaderText;
                gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                gridColumn.FillWeight = Math.Max(1, column.Width);
                if (column.Width > 0) gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                // A column with a maximum width keeps it when the columns fill the grid; the others
                // share the rest.
                if (column.MaxWidth > 0) gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                gridColumn.Visible = column.IsVisible;
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)column.TextAlignment;
                gridColumn.DefaultCellStyle.WrapMode = column.WrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
                gridColumn.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)column.HeaderTextAlignment;
                gridColumn.Tag = column;
                column.GridColumn = gridColumn;
                InnerGrid.Columns.Add(gridColumn);
            }
            if (Columns.Any(c => c.WrapText)) InnerGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            _rebuilding = false;
            RefreshRows();
        }

        private HashSet<object> SelectedItems() => new HashSet<object>(SelectedRows.Select(r => r.DataBoundItem).Where(i => i != null));

        private IEnumerable<object> SourceItems()
        {
            object source = _dataSource;
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is IEnumerable enumerable && !(source is string))
            {
                foreach (var item in enumerable) yield return item;
            }
        }

        private void AutoGenerate(object sample)
        {
            var properties = TypeDescriptor.GetProperties(sample).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable);
            var columns = properties.Select(p =>
            {
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                GridViewDataColumn c = type == typeof(bool) ? new GridViewCheckBoxColumn()
                    : type == typeof(DateTime) ? new GridViewDateTimeColumn()
                    : type == typeof(decimal) || type == typeof(double) || type == typeof(float) ? new GridViewDecimalColumn()
                    : typeof(Image).IsAssignableFrom(type) ? new GridViewImageColumn()
                    : (GridViewDataColumn)new GridViewTextBoxColumn();
                c.Name = p.Name;
                c.FieldName = p.Name;
                c.HeaderText = p.DisplayName;
                return c;
            }).ToArray();
            if (columns.Length > 0) Columns.AddRange(columns);
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                var item = _boundList[e.NewIndex];
                var row = _viewRows.FirstOrDefault(r => ReferenceEquals(r.DataBoundItem, item));
                if (row != null && MasterTemplate.SortDescriptors.Count == 0 && MasterTemplate.FilterDescriptors.Count == 0 && _searchText.Length == 0)
                {
                    FillCells(row);
                    return;
                }
            }
            if (InvokeRequired) BeginInvoke((Action)RefreshRows);
            else RefreshRows();
        }

        /// <summary>Reads the items again, filters, sorts and shows them, keeping the current item.</summary>
        internal void RefreshRows()
        {
            if (_initCount > 0 || _refreshing) return;
            var items = _dataSource != null ? SourceItems().ToList() : null;
            if (items != null && items.Count > 0 && Columns.Count == 0 && MasterTemplate.AutoGenerateColumns)
            {
                AutoGenerate(items[0]);
                return;
            }

            // While the inner grid has no columns it shows no rows: the items are held, and no
            // selection changes.
            var previous = _heldSelected != null ? _heldCurrent : CurrentRow?.DataBoundItem;
            var previouslySelected = _heldSelected ?? SelectedItems();
            if (InnerGrid.Columns.Count > 0) (_heldCurrent, _heldSelected) = (null, null);
            _refreshing = true;
            try
            {
                var rows = items != null ? items.Select(i => new GridViewRowInfo(this, i)).ToList() : _unboundRows.ToList();
                rows = rows.Where(PassesFilters).ToList();
                rows = Sort(rows);
                if (InnerGrid.Columns.Count == 0) rows.Clear(); // the inner grid takes no rows until it has columns again

                InnerGrid.SuspendLayout();
                InnerGrid.Rows.Clear();
                _viewRows.Clear();
                foreach (var row in rows)
                {
                    var index = InnerGrid.Rows.Add();
                    row.GridRow = InnerGrid.Rows[index];
                    row.GridRow.Tag = row;
                    _viewRows.Add(row);
                    FillCells(row);
                }
                UpdateSortGlyphs();
                InnerGrid.ClearSelection();
                var current = previous == null ? null : _viewRows.FirstOrDefault(r => Equals(r.DataBoundItem, previous));
                if (current == null && _viewRows.Count > 0) current = _viewRows[0];
                if (current != null) MakeCurrent(current);
                InnerGrid.ClearSelection();
                if (current != null) current.IsSelected = true;
                foreach (var row in _viewRows.Where(r => r.DataBoundItem != null && previouslySelected.Contains(r.DataBoundItem))) row.IsSelected = true;
                InnerGrid.ResumeLayout();
            }
            finally
            {
                _refreshing = false;
            }
            // A refresh that keeps the current and selected rows changes no selection.
            if (_heldSelected != null || Equals(CurrentRow?.DataBoundItem, previous) && previous != null
                && previouslySelected.SetEquals(SelectedRows.Select(r => r.DataBoundItem).Where(i => i != null))) return;
            _selectionUnannounced = !_shown;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            CurrentRowChanged?.Invoke(this, EventArgs.Empty);
        }

        private void FillCells(GridViewRowInfo row)
        {
            if (row.GridRow == null) return;
            for (int i = 0; i < Columns.Count && i < row.GridRow.Cells.Count; i++)
            {
                row.GridRow.Cells[i].Value = Columns[i].GetDisplayValue(GetRawValue(row, Columns[i]));
            }
        }

        private bool PassesFilters(GridViewRowInfo row)
        {
            foreach (var filter in MasterTemplate.FilterDescriptors)
            {
                if (string.IsNullOrEmpty(filter.PropertyName)) continue;
                var column = Columns[filter.PropertyName];
                object value;
                if (column != null) value = GetRawValue(row, column);
                else value = FindProperty(row.DataBoundItem, filter.PropertyName)?.GetValue(row.DataBoundItem);
                if (!filter.Matches(value)) return false;
            }
            if (_searchText.Length > 0)
            {
                return Columns.Where(c => c.IsVisible && c.AllowSearching)
                    .Any(c => GetFormattedText(row, c).IndexOf(_searchText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }
            return true;
        }

        private List<GridViewRowInfo> Sort(List<GridViewRowInfo> rows)
        {
            var sorts = MasterTemplate.SortDescriptors.Where(s => !string.IsNullOrEmpty(s.PropertyName)).ToList();
            if (sorts.Count == 0) return rows;
            object Key(GridViewRowInfo r, SortDescriptor s)
            {
                var column = Columns[s.PropertyName];
                return column != null ? GetRawValue(r, column) : FindProperty(r.DataBoundItem, s.PropertyName)?.GetValue(r.DataBoundItem);
            }
            var indexed = rows.Select((r, i) => new { r, i }).ToList();
            indexed.Sort((a, b) =>
            {
                foreach (var s in sorts)
                {
                    int cmp = FilterDescriptor.Compare(Key(a.r, s), Key(b.r, s));
                    if (cmp != 0) return s.Direction == ListSortDirection.Descending ? -cmp : cmp;
                }
                return a.i.CompareTo(b.i);
            });
            return indexed.Select(x => x.r).ToList();
        }

        private void UpdateSortGlyphs()
        {
            foreach (var column in Columns)
            {
                if (column.GridColumn == null) continue;
                var sort = MasterTemplate.SortDescriptors.FirstOrDefault(s => s.PropertyName == column.Name || s.PropertyName == column.FieldName);
                column.GridColumn.HeaderCell.SortGlyphDirection = sort == null ? SortOrder.None
                    : sort.Direction == ListSortDirection.Descending ? SortOrder.Descending : SortOrder.Ascending;
            }
        }

        private void InnerGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!EnableSorting || e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            var column = InnerGrid.Columns[e.ColumnIndex].Tag as GridViewDataColumn;
            if (column == null || !column.AllowSort) return;
            var name = column.Name ?? column.FieldName;
            var existing = MasterTemplate.SortDescriptors.FirstOrDefault(s => s.PropertyName == name);
            var direction = existing != null && existing.Direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            _initCount++;
            MasterTemplate.SortDescriptors.Clear();
            MasterTemplate.SortDescriptors.Add(new SortDescriptor(name, direction));
            _initCount--;
            RefreshRows();
        }

        private void InnerGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Tag is GridViewDataColumn column && column.MaxWidth > 0 && e.Column.Width > column.MaxWidth)
            {
                e.Column.Width = column.MaxWidth;
                return;
            }
            if (!_rebuilding) ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(e.Column.Index));
        }

        private GridViewCellEventArgs CellArgs(int rowIndex, int columnIndex)
        {
            var row = rowIndex >= 0 && rowIndex < InnerGrid.Rows.Count ? InnerGrid.Rows[rowIndex].Tag as GridViewRowInfo : null;
            var column = columnIndex >= 0 && columnIndex < InnerGrid.Columns.Count ? InnerGrid.Columns[columnIndex].Tag as GridViewDataColumn : null;
            return new GridViewCellEventArgs(row, column);
        }

        #endregion
    }
}
