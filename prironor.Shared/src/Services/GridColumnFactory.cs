/*
 * Builds and configures Telerik RadGridView columns from two sources. The first is attributes on
 * DTO properties, through CreateColumns and SetSort. The second is view column records, either
 * loaded through IDataService or passed in, through CreateViewColumns and
 * CreateViewColumnsFromColumnList. Both paths turn a display type into a concrete Telerik column
 * with CreateColumnForColumnDisplayType, fill in header, width and alignment, then replace the
 * master template's columns, and sort levels become SortDescriptors through ApplySortSettings. The
 * instance flag _imageColumnAsText is switched on only while an export build runs, so Bool columns
 * become text columns. A cached sample list feeds a one-row preview whose cells must line up with
 * columns built by the same filter and order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Converters;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Exported to MEF as IGridColumnFactory, so callers reach it through that interface rather
    /// than this concrete type.
    /// </summary>
    [Export(typeof(IGridColumnFactory))]
    public class GridColumnFactory : MtServiceBase, IDisposable, IGridColumnFactory
    {
        #region Class DTOs

        /// <summary>
        /// Carries one sort level from where it is collected to ApplySortSettings: PropertyName
        /// must match a column name, and SortOrder only ranks the levels, lower first.
        /// </summary>
        private class SortDto
        {
            public string PropertyName { get; set; }

            public int SortOrder { get; set; }

            public ListSortDirection SortDirection { get; set; }
        }

        #endregion Class DTOs
        #region Fields

        /// <summary>
        /// Filled lazily by GetSampleData on first use and then reused for the life of this
        /// instance; nothing here refreshes it.
        /// </summary>
        private List<ColumnDetailSampleDto> _sampleData;
        /// <summary>
        /// Convert ImageColumns to TextData on export to circumvent 'Invalid parameter' errors.
        /// </summary>
        private bool _imageColumnAsText;

        #endregion Fields
        #region Constructors

        /// <summary>
        /// MEF supplies the data service here; CreateViewColumns and GetSampleData need it, the
        /// attribute-driven methods do not.
        /// </summary>
        [ImportingConstructor]
        public GridColumnFactory(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }

        #endregion Constructors
        #region Properties

        /// <summary>
        /// Also marked Import, so the container may assign it again after construction.
        /// </summary>
        [Import]
        public IDataService DataSvc { get; set; }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Create columns in a passed Grid, from the passed Dto Type.
        /// </summary>
        public void CreateColumns<T>(RadGridView grid) where T: IDto, new()
        {
            Log.Debug("Creating grid columns for T: " + typeof(T).Name);

            // A disposed grid is only logged: no columns are touched and nothing is thrown, so the
            // caller gets no sign that nothing happened.
            if (grid.IsDisposed)
            {
                Log.Warn("GridColumnFactory.CreateColumns called on a disposed grid " + grid.Name + ".");
                return;
            }

            // The instance exists only to reach its Properties list; the new() constraint makes
            // this possible for any T.
            T dtoInstance = new T();

            //Columns are created based on the Attributes of the Data Class
            List<GridViewDataColumn> columnList = new List<GridViewDataColumn>();
            // Shared across all properties: one auto-width attribute on any property switches the
            // whole grid to fill sizing at the end.
            bool doSizeColumnsToFit = false;

            var properties = dtoInstance.Properties;
            foreach (var propertyInfo in properties)
            {
                //Default for an attributeless column:
                var align = ContentAlignment.MiddleLeft;
                // Defaults for settings no attribute overrides; with no display type attribute the
                // column is Text, which has no default width, so its width stays 0.
                var headerAlign = ContentAlignment.MiddleLeft;
                int colWidth = 0;
                bool doSetMaxWidth = false;
                bool doWrap = false;
                // Stays "(None)" unless a DisplayName or TranslateDisplayName attribute supplies a
                // heading.
                string heading = "(None)";
                var columnType = ColumnDisplayTypeEnum.Text;

                var attributes = GetAttributes(propertyInfo);
                if (attributes.Any()) //Only create columns for properties with Column attributes:
                {
                    bool doHide = false;
                    // Attributes are applied in the order GetCustomAttributes returns them, and
                    // later ones overwrite earlier ones: a GridColumnWidth after a
                    // GridColumnWidthMax keeps the plain width but drops the cap, and an alignment
                    // attribute after a Bool display type undoes its centring.
                    foreach (var attribute in attributes)
                    {
                        switch (attribute)
                        {
                            case DisplayNameAttribute _:
                                heading = ((DisplayNameAttribute)attribute).DisplayName;
                                break;

                            // When both name attributes are present, whichever is applied last
                            // sets the heading.
                            case TranslateDisplayNameAttribute _:
                                heading = GetTranslation(((TranslateDisplayNameAttribute)attribute).Keyword);
                                break;

                            case GridColumnTextAlignmentAttribute _:
                                align = ((GridColumnTextAlignmentAttribute)attribute).Alignment;
                                break;

                            case GridColumnHeaderAlignmentAttribute _:
                                headerAlign = ((GridColumnHeaderAlignmentAttribute)attribute).Alignment;
                                break;

                            // Sets cell and header alignment together, overriding either separate
                            // alignment attribute applied before it.
                            case GridColumnAlignmentAttribute _:
                                var alignAttribute = (GridColumnAlignmentAttribute)attribute;
                                align = alignAttribute.Alignment;
                                headerAlign = alignAttribute.Alignment;
                                break;

                            // Besides its width, this flags the grid for fill sizing; a width of 0
                            // here still falls through to the type default below.
                            case GridColumnWidthAutoAttribute _:
                                colWidth = ((GridColumnWidthAutoAttribute)attribute).Width;
                                doSizeColumnsToFit = true;
                                break;

                            // Hidden columns are still created and added, only invisible, and
                            // their width is also used as the maximum.
                            case GridColumnWidthHiddenAttribute _:
                                colWidth = ((GridColumnWidthHiddenAttribute)attribute).Width;
                                doSetMaxWidth = true;
                                doHide = true;
                                break;

                            case GridColumnWidthMaxAttribute _:
                                colWidth = ((GridColumnWidthMaxAttribute)attribute).Width;
                                doSetMaxWidth = true;
                                break;

                            // A plain width explicitly clears any cap set by an earlier max or
                            // hidden attribute.
                            case GridColumnWidthAttribute _:
                                colWidth = ((GridColumnWidthAttribute)attribute).Width;
                                doSetMaxWidth = false;
                                break;

                            case GridColumnWrapAttribute _:
                                doWrap = ((GridColumnWrapAttribute)attribute).IsWrapText;
                                break;

                            // Bool columns are centred here, so an alignment attribute must be
                            // applied after this one to change that.
                            case GridColumnDisplayTypeAttribute _:
                                columnType = ((GridColumnDisplayTypeAttribute)attribute).ColumnType;
                                if (columnType == ColumnDisplayTypeEnum.Bool)
                                {
                                    headerAlign = ContentAlignment.MiddleCenter;
                                    align = ContentAlignment.MiddleCenter;
                                }
                                break;
                        }
                    }
                    //Create the appropriate column type for the passed Column DisplayType.
                    var c = CreateColumnForColumnDisplayType((int)columnType);

                    //Setup sizing:
                    if (colWidth == 0) //If no Width attribute set, try and set a default width for this column type.
                    {
                        //If a default has been set, then override if Max is set.
                        var setMax = SetDefaultColumnWidth(columnType, ref colWidth);
                        // Keeps a cap already requested by an attribute; otherwise a type default
                        // also becomes the cap. Example: a Currency property with no width
                        // attribute gets width 90 and MaxWidth 90, while a Text one stays at width
                        // 0 with no cap.
                        if (!doSetMaxWidth) doSetMaxWidth = setMax;
                    }

                    string colName = propertyInfo.Name;

                    Log.Debug($"Creating {(!doHide ? string.Empty : "(Hidden) ")}{columnType} column for {heading} as {colName}");

                    //Basic Header Properties:
                    c.Name = colName;
                    c.HeaderText = heading;
                    c.FieldName = colName;
                    c.MinWidth = 10;
                    c.Width = colWidth;
                    // This overwrites the wrap flag CreateColumnForColumnDisplayType set, so in
                    // this path only GridColumnWrapAttribute decides wrapping.
                    c.WrapText = doWrap;
                    c.TextAlignment = align;
                    c.HeaderTextAlignment = headerAlign;
                    // MaxWidth keeps the column's own default unless a cap was chosen above.
                    if (doSetMaxWidth) c.MaxWidth = colWidth;

                    c.IsVisible = !doHide;

                    columnList.Add(c);
                }
            }
            // With no attribute columns found the grid keeps whatever columns it had; only a
            // non-empty list replaces them.
            if (columnList.Any())
            {
                //Clear out existing columns.
                grid.MasterTemplate?.Columns.Clear();
                //Create the columns:
                grid.MasterTemplate?.Columns.AddRange(columnList.ToArray());
                // Sort attributes are not read here; SetSort has to be called separately to apply
                // them.
                if (doSizeColumnsToFit)
                {
                    SizeColumnsToFit(grid);
                }
            }
        }


        /// <summary>
        /// Loads the view's column records for dto.ViewId and builds from them; isForExport swaps
        /// Bool image columns for text columns for the duration of the build.
        /// </summary>
        public void CreateViewColumns(RadGridView grid, ViewDto dto, bool isForExport)
        {
            Log.Debug("Creating View Columns for: " + dto.ViewName + " Dto: " + dto.GetType().Name);

            if (grid.IsDisposed)
            {
                Log.Warn("GridColumnFactory.CreateViewColumns called on a disposed grid " + grid.Name + ".");
                return;
            }

            //Columns are created based on the Attributes in the Grid DB
            List<IGridColumnDto> columnList;
            // A failed load is reported through the messenger as a critical notification and the
            // grid is left unchanged; the exception does not reach the caller.
            try
            {
                var viewColumnData = DataSvc.GetCollection<ViewColumnDataDto>(dto.ViewId).ToList();
                columnList = new List<IGridColumnDto>(viewColumnData);
            }
            catch (Exception e)
            {
                Messenger.Default.Send(new NotificationCriticalMessage("Error creating view columns. " + e.Message));
                return;
            }

            // The flag is instance state read by CreateColumnForColumnDisplayType, so it is set
            // before the build and cleared right after, letting later builds get image columns
            // again.
            _imageColumnAsText = isForExport;

            BuildGridFromColumnListData(grid, columnList);

            _imageColumnAsText = false;
        }

        /// <summary>
        /// For use in EditView Mode to Preview the grid.
        /// </summary>
        public void CreateViewColumnsFromColumnList(RadGridView grid, List<IGridColumnDto> viewColumnData, bool isPreviewOnly = false)
        {
            Log.Debug("Creating View Columns from column list.");

            if (grid.IsDisposed)
            {
                Log.Warn("GridColumnFactory.CreateViewColumnsFromKnownColumnList called on a disposed grid " + grid.Name + ".");
                return;
            }

            // Unlike CreateViewColumns this never sets the export flag, so Bool columns here are
            // image columns unless isPreviewOnly turns every column into plain text.
            BuildGridFromColumnListData(grid, viewColumnData, isPreviewOnly);
        }

        /// <summary>
        /// Fills a one-row preview. Cells are addressed by position, so the grid's columns must
        /// come from the same list filtered and ordered as BuildGridFromColumnListData does: not
        /// deleted, not hidden, by ColumnOrder.
        /// </summary>
        public void CreateSampleDataRowForColumnList(RadGridView grid, List<IGridColumnDto> viewColumnData)
        {
            var colSampleData = GetSampleData();

            // Existing rows are cleared so the preview holds only the row added next.
            grid.RowCount = 1;
            grid.Rows.Clear();
            var row = grid.Rows.AddNew();

            // Starts at -1 so the first increment gives cell 0; it rises for every visible column,
            // including those without sample data, whose cells stay empty so later values do not
            // shift left.
            var colCount = -1;
            foreach (var columnDto in viewColumnData.Where(p => p.IsDeleted == false && p.IsHideColumn == false)
                                                    .OrderBy(p => p.ColumnOrder))
            {
                colCount++;

                // Sample rows are matched by ColumnId; if several share one, the first is used.
                var dataRow = colSampleData.FirstOrDefault(p => p.ColumnId == columnDto.ColumnId);
                if (dataRow != null)
                {
                    object displayValue;
                    // The YEAR and COMMENTS tokens replace the sample whatever the column type;
                    // every other sample is shaped by the column's display type.
                    switch (dataRow.SampleData)
                    {
                        case "YEAR":
                            displayValue = $"{DateTime.Today:yyyy}";
                            break;

                        case "COMMENTS":
                            displayValue = "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat.";
                            break;

                        default:
                            switch (columnDto.ColumnDisplayTypeId)
                            {
                                case (int)ColumnDisplayTypeEnum.Bool:
                                    // Bool previews always show Yes, ignoring the stored sample.
                                    displayValue = "Yes";
                                    break;

                                case (int)ColumnDisplayTypeEnum.Currency:
                                    // Parsed values are formatted in the current culture and
                                    // unparseable samples are shown raw; "1234.5" becomes a
                                    // currency string with two decimals, such as 1,234.50 with the
                                    // culture's symbol.
                                    displayValue = decimal.TryParse(dataRow.SampleData, out decimal currencyVal) ? currencyVal.ToString("C") : dataRow.SampleData;
                                    break;

                                case (int)ColumnDisplayTypeEnum.DecimalNumber:
                                    displayValue = decimal.TryParse(dataRow.SampleData, out decimal decVal) ? decVal.ToString("N1") : dataRow.SampleData;
                                    break;

                                case (int)ColumnDisplayTypeEnum.Number:
                                    // N adds group separators and two decimals by default, so
                                    // "1234" shows as 1,234.00 in an English culture; a sample
                                    // like "12.5" fails int parsing and is shown as written.
                                    displayValue = int.TryParse(dataRow.SampleData, out int intVal) ? intVal.ToString("N") : dataRow.SampleData;
                                    break;

                                // Date and time previews use the current clock, not the stored
                                // sample.
                                case (int)ColumnDisplayTypeEnum.Date:
                                    displayValue = $"{DateTime.Today:d}";
                                    break;

                                case (int)ColumnDisplayTypeEnum.Time:
                                    displayValue = $"{DateTime.Now:t}";
                                    break;

                                case (int)ColumnDisplayTypeEnum.DateTime:
                                    displayValue = $"{DateTime.Now:g}";
                                    break;

                                case (int)ColumnDisplayTypeEnum.Percentage:
                                    // P1 multiplies by 100 and keeps one decimal, so "0.25" shows
                                    // as 25.0 with the culture's percent sign.
                                    displayValue = decimal.TryParse(dataRow.SampleData, out decimal percentVal) ? percentVal.ToString("P1") : dataRow.SampleData;
                                    break;

                                default:
                                    displayValue = dataRow.SampleData;
                                    break;
                            }
                            break;
                    }

                    // Pre and post text wrap every formatted value, and the cell always receives a
                    // string; a null value becomes empty before wrapping.
                    displayValue = ApplyPrePostText(columnDto, displayValue?.ToString() ?? string.Empty);
                    row.Cells[colCount].Value = displayValue;
                }
            }
        }

        /// <summary>
        /// Reads GridColumnSort attributes from T's properties and applies them as sort descriptors
        /// named after the properties, the same names CreateColumns&lt;T&gt; gives its columns.
        /// </summary>
        public void SetSort<T>(RadGridView grid) where T : IDto, new()
        {
            var dtoInstance = new T();

            Log.Debug("Processing sort attributes for " + dtoInstance.GetType().Name);

            var properties = dtoInstance.GetPropertiesWithAttribute(typeof(GridColumnSortAttribute));
            var sortSettings = new List<SortDto>();
            foreach (var propertyInfo in properties)
            {
                // The attribute is read again for each property, and a property lacking it is
                // skipped instead of failing.
                var sortAttribute = propertyInfo.GetCustomAttribute<GridColumnSortAttribute>();
                if (sortAttribute != null)
                {
                    sortSettings.Add(new SortDto
                    {
                        PropertyName = propertyInfo.Name,
                        SortOrder = sortAttribute.SortOrder,
                        SortDirection = sortAttribute.IsDescending ? ListSortDirection.Descending : ListSortDirection.Ascending,
                    });
                }
            }

            // With no sort attributes the grid's current sort is left untouched, because nothing
            // is cleared before this return.
            if (!sortSettings.Any())
            {
                Log.Debug("No sort attributes found for " + dtoInstance.GetType().Name);
                return;
            }

            ApplySortSettings(grid, sortSettings);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Shared builder for the view paths. Each visible, non-deleted record becomes one column,
        /// named and bound by ColumnAlias, in ColumnOrder; records with a sort level also feed a
        /// sort list applied once the columns are in place.
        /// </summary>
        private void BuildGridFromColumnListData(RadGridView grid, List<IGridColumnDto> viewColumnData, bool isPreviewOnly = false)
        {
            var columnList = new List<GridViewDataColumn>();
            var sortSettings = new List<SortDto>();

            foreach (var columnDto in viewColumnData.OrderBy(p => p.ColumnOrder)
                                                    .Where(p => p.IsDeleted == false && p.IsHideColumn == false))
            {
                Log.Debug($"Creating column for {columnDto.DisplayName} as {columnDto.ColumnAlias} (ColumnDisplayType: {columnDto.ColumnDisplayTypeId}) ");

                // In preview the heading is always shown; otherwise IsHideHeading blanks it.
                string heading = (isPreviewOnly) ? columnDto.DisplayName : columnDto.IsHideHeading ? "" : columnDto.DisplayName;

                //Construct the alignment:
                var align = GetContentAlignmentFromId(columnDto.AlignmentId);
                var headerAlign = ContentAlignment.MiddleLeft; //Hardcoded.

                int colWidth = columnDto.ColumnWidthPx;
                string colName = columnDto.ColumnAlias;
                int pkId = columnDto.PkId;
                bool searchable = columnDto.IsSearchable;

                //Create the appropriate column type:
                GridViewDataColumn c = isPreviewOnly ? CreateTextColumn() : CreateColumnForColumnDisplayType(columnDto.ColumnDisplayTypeId);

                //Basic Header Properties:
                c.Name = colName;
                c.HeaderText = heading;
                c.FieldName = colName;
                c.MinWidth = 10;
                c.Width = colWidth;
                // Search inclusion comes from the record, a setting the attribute path never
                // touches.
                c.AllowSearching = searchable;

                c.TextAlignment = align;
                c.HeaderTextAlignment = headerAlign;
                // The record's PkId travels with the column as an XML element, e.g.
                // <ViewColumnId>42</ViewColumnId> for PkId 42.
                c.Tag = new XElement("ViewColumnId", pkId);

                //If the column is sortable create the sort dsec settings dto and store for later:
                if (columnDto.SortLevelId > 0 && columnDto.SortLevelId < 10)
                {
                    // Only sort levels 1 to 9 count; 0 or any value from 10 up leaves the column
                    // unsorted. The column name serves as the sort property because it equals the
                    // bound field.
                    sortSettings.Add(new SortDto
                    {
                        PropertyName = c.Name,
                        SortOrder = columnDto.SortLevelId,
                        SortDirection = columnDto.IsDescendingSort ? ListSortDirection.Descending : ListSortDirection.Ascending,
                    });
                }

                columnList.Add(c);
            }

            //Assign columns:
            grid.MasterTemplate.Columns.Clear();
            // Existing columns are replaced even when the list is empty, which leaves the grid
            // with no columns.
            grid.MasterTemplate.Columns.AddRange(columnList.ToArray());

            // Sorting comes last so the descriptors refer to columns that now exist; if no record
            // had a sort level, the previous descriptors stay in place.
            ApplySortSettings(grid, sortSettings);
        }

        /// <summary>
        /// Fill mode makes the columns together span the grid's width, so the widths set on them no
        /// longer hold exactly.
        /// </summary>
        private void SizeColumnsToFit(RadGridView grid)
        {
            //Size columns to fit:
            grid.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Returns true when it supplied a type default, telling the caller to cap the column at
        /// that width too. It does nothing if a width is already set, and types not listed, such as
        /// Text and Image, get neither a width nor a cap.
        /// </summary>
        private bool SetDefaultColumnWidth(ColumnDisplayTypeEnum columnType, ref int columnWidth)
        {
            if (columnWidth != 0)
            {
                return false;
            }

            switch (columnType)
            {
                case ColumnDisplayTypeEnum.Bool:
                    columnWidth = 60;
                    return true;

                case ColumnDisplayTypeEnum.Currency:
                    columnWidth = 90;
                    return true;

                case ColumnDisplayTypeEnum.DecimalNumber:
                    columnWidth = 90;
                    return true;

                case ColumnDisplayTypeEnum.Percentage:
                    columnWidth = 60;
                    return true;

                case ColumnDisplayTypeEnum.Number:
                    columnWidth = 90;
                    return true;

                case ColumnDisplayTypeEnum.DateTime:
                    columnWidth = 125;
                    return true;

                case ColumnDisplayTypeEnum.Date:
                    columnWidth = 80;
                    return true;

                case ColumnDisplayTypeEnum.Time:
                    columnWidth = 80;
                    return true;

                default:
                    return false;
            }
        }

        #endregion Private methods

        #region Helpers

        /// <summary>
        /// Includes inherited attributes and keeps only column attributes and DisplayNameAttribute,
        /// so an attribute handled in CreateColumns other than DisplayName must implement
        /// IGridViewColumnAttribute to have any effect.
        /// </summary>
        private static object[] GetAttributes(PropertyInfo propertyInfo)
        {
            var attributes = propertyInfo.GetCustomAttributes(true).Where(p => p is IGridViewColumnAttribute || p is DisplayNameAttribute);
            var attributeArray = attributes as object[] ?? attributes.ToArray();
            return attributeArray;
        }

        /// <summary>
        /// Creates a concrete GridViewDataColumn type according to the passed ColumnDisplayType.
        /// </summary>
        /// <param name="columnDisplayTypeId">ColumnDisplayTypeId; see ColumnDisplayTypeEnum</param>
        /// <returns>GridViewDataColumn, concrete type according to ColumnDisplayType.</returns>
        private GridViewDataColumn CreateColumnForColumnDisplayType(int columnDisplayTypeId)
        {
            // Only Text and unrecognised ids wrap; each other type is set not to wrap. Example: an
            // id of 99 gives a wrapping text column.
            GridViewDataColumn c;

            //See ColumnDisplayTypeEnum
            bool wrapText = false;
            switch (columnDisplayTypeId)
            {
                case (int)ColumnDisplayTypeEnum.Text:
                    c = CreateTextColumn();
                    wrapText = true;
                    break;

                case (int)ColumnDisplayTypeEnum.Bool:
                    // During an export build Bool becomes a text column with a text converter;
                    // otherwise it is a centred image column.
                    c = (_imageColumnAsText) ? CreateCheckboxTextColumn() : CreateCheckboxImageColumn();
                    break;

                //Numbers:
                case (int)ColumnDisplayTypeEnum.Currency:
                    c = CreateCurrencyColumn();
                    break;

                case (int)ColumnDisplayTypeEnum.DecimalNumber:
                    // Decimal and percentage columns are fixed at one decimal place.
                    c = CreateDecimalColumn(1);
                    break;

                case (int)ColumnDisplayTypeEnum.Percentage:
                    c = CreatePercentColumn(1);
                    break;

                case (int)ColumnDisplayTypeEnum.Number:
                    c = CreateNumberColumn();
                    break;

                //Date & Times:
                case (int)ColumnDisplayTypeEnum.DateTime:
                    c = CreateDateTimeColumn();
                    break;

                case (int)ColumnDisplayTypeEnum.Date:
                    c = CreateDateColumn();
                    break;

                case (int)ColumnDisplayTypeEnum.Time:
                    c = CreateTimeColumn();
                    break;

                case (int)ColumnDisplayTypeEnum.Image:
                    c = CreateImageColumn();
                    break;

                default:
                    c = CreateTextColumn();
                    wrapText = true;
                    break;
            }
            c.WrapText = wrapText;
            return c;
        }

        #region Create Column helpers

        /// <summary>
        /// Shows a Bool value as a centred image through CheckboxImageConverter, with "N" as its
        /// DataSourceNullValue.
        /// </summary>
        private static GridViewImageColumn CreateCheckboxImageColumn()
        {
            GridViewImageColumn c = new GridViewImageColumn
            {
                DataTypeConverter = new CheckboxImageConverter(),
                DataSourceNullValue = "N",
                ImageAlignment = ContentAlignment.MiddleCenter,
                ExcelExportType = DisplayFormatType.Custom,
            };

            return c;
        }

        /// <summary>
        /// Text counterpart of the image column, chosen only for export builds, with "No" as its
        /// DataSourceNullValue and text export type.
        /// </summary>
        private static GridViewTextBoxColumn CreateCheckboxTextColumn()
        {
            GridViewTextBoxColumn c = new GridViewTextBoxColumn
            {
                DataTypeConverter = new CheckboxTextConverter(),
                DataSourceNullValue = "No",
                TextAlignment = ContentAlignment.MiddleCenter,
                ExcelExportType = DisplayFormatType.Text
            };

            return c;
        }

        private static GridViewCheckBoxColumn CreateCheckboxColumn()
        {
            GridViewCheckBoxColumn c = new GridViewCheckBoxColumn
            {
                ThreeState = false,
                DataTypeConverter = new ToggleStateConverter(),
                DataSourceNullValue = "No",
                TextAlignment = ContentAlignment.MiddleCenter,
                ExcelExportType = DisplayFormatType.Custom
            };

            return c;
        }

        /// <summary>
        /// Two decimals in the current culture's currency format.
        /// </summary>
        private static GridViewDecimalColumn CreateCurrencyColumn()
        {
            GridViewDecimalColumn c = new GridViewDecimalColumn
            {
                AutoEllipsis = true,
                FormatInfo = CultureInfo.CurrentCulture,
                DecimalPlaces = 2,
                FormatString = "{0:C2}",
                ExcelExportType = DisplayFormatType.NumericFormat2
            };

            return c;
        }

        /// <summary>
        /// DecimalPlaces is set to the same precision the format string is built for.
        /// </summary>
        private static GridViewDecimalColumn CreateDecimalColumn(int precision)
        {
            GridViewDecimalColumn c = new GridViewDecimalColumn
            {
                AutoEllipsis = true,
                FormatInfo = CultureInfo.CurrentCulture,
                DecimalPlaces = precision,
                FormatString = CommonStringFormats.GetDecimalFormat(precision),
                ExcelExportType = DisplayFormatType.Custom
            };

            return c;
        }

        private static GridViewDecimalColumn CreatePercentColumn(int precision)
        {
            GridViewDecimalColumn c = new GridViewDecimalColumn
            {
                AutoEllipsis = true,
                FormatInfo = CultureInfo.CurrentCulture,
                DecimalPlaces = precision,
                FormatString = CommonStringFormats.GetPercentFormat(precision),
                ExcelExportType = DisplayFormatType.Percentage
            };

            return c;
        }

        /// <summary>
        /// Whole numbers reuse the decimal column type with zero decimal places.
        /// </summary>
        private static GridViewDecimalColumn CreateNumberColumn()
        {
            GridViewDecimalColumn c = new GridViewDecimalColumn
            {
                AutoEllipsis = true,
                FormatInfo = CultureInfo.CurrentCulture,
                DecimalPlaces = 0,
                FormatString = CommonStringFormats.GetDecimalFormat(0),
                ExcelExportType = DisplayFormatType.Custom
            };

            return c;
        }

        /// <summary>
        /// The date, time and date-time columns differ only in format string and export type; all
        /// three take nullable DateTime values.
        /// </summary>
        private static GridViewDateTimeColumn CreateDateColumn()
        {
            var c = new GridViewDateTimeColumn
            {
                FormatInfo = CultureInfo.CurrentCulture,
                FormatString = "{0:d}",
                DataType = typeof(DateTime?),
                ExcelExportType = DisplayFormatType.Date
            };

            return c;
        }

        private static GridViewDateTimeColumn CreateTimeColumn()
        {
            var c = new GridViewDateTimeColumn
            {
                FormatInfo = CultureInfo.CurrentCulture,
                FormatString = "{0:t}",
                DataType = typeof(DateTime?),
                ExcelExportType = DisplayFormatType.Time
            };

            return c;
        }

        private static GridViewDateTimeColumn CreateDateTimeColumn()
        {
            var c = new GridViewDateTimeColumn
            {
                FormatInfo = CultureInfo.CurrentCulture,
                FormatString = "{0:g}",
                DataType = typeof(DateTime?),
                ExcelExportType = DisplayFormatType.ShortDate
            };

            return c;
        }

        private static GridViewTextBoxColumn CreateTextColumn()
        {
            GridViewTextBoxColumn c = new GridViewTextBoxColumn
            {
                AutoEllipsis = true,
                FormatInfo = CultureInfo.CurrentCulture,
                ExcelExportType = DisplayFormatType.Text
            };

            return c;
        }

        /// <summary>
        /// Centred image drawn over any text, with no ellipsis.
        /// </summary>
        private static GridViewImageColumn CreateImageColumn()
        {
            GridViewImageColumn c = new GridViewImageColumn
            {
                AutoEllipsis = false,
                FormatInfo = CultureInfo.CurrentCulture,
                TextImageRelation = TextImageRelation.Overlay,
                ImageAlignment = ContentAlignment.MiddleCenter,
                ImageLayout = ImageLayout.Center,
                ExcelExportType = DisplayFormatType.Custom
            };

            return c;
        }

        #endregion Create Column helpers

        #region Misc helpers

        private string GetTranslation(TranslationKeyword keyword)
        {
            return TranslationService.GetTranslation(keyword, true);
        }

        /// <summary>
        /// Maps the stored alignment id to a middle-row alignment: 1 left, 2 centre, 3 right; any
        /// other id, including 0, falls back to left.
        /// </summary>
        private ContentAlignment GetContentAlignmentFromId(int alignmentId)
        {
            switch (alignmentId)
            {
                case 1:
                    return ContentAlignment.MiddleLeft;

                case 2:
                    return ContentAlignment.MiddleCenter;

                case 3:
                    return ContentAlignment.MiddleRight;

                default:
                    return ContentAlignment.MiddleLeft; //Default.
            }
        }

        /// <summary>
        /// Loads sample rows once, for all workspaces and the current edition, then returns the
        /// cached list on later calls; a load failure propagates to the caller and leaves the cache
        /// empty, so the next call loads again.
        /// </summary>
        public List<ColumnDetailSampleDto> GetSampleData()
        {
            if (_sampleData == null)
            {
                // Comparing with true makes anything else, including null if the property is
                // nullable, count as 0.
                int isProVersion = (ApplicationService.IsProfessionalVersion == true) ? 1 : 0;
                _sampleData = DataSvc.GetCollection<ColumnDetailSampleDto>(0, isProVersion, (int)EntityWorkspaceEnum.All).ToList();
            }

            return _sampleData;
        }

        /// <summary>
        /// Runs only when HasPrePostText is set. In each text "^" becomes a space and "&lt;br&gt;"
        /// a line break, and a null text counts as empty: PreText "Total:^" with value 5 gives
        /// "Total: 5".
        /// </summary>
        private string ApplyPrePostText(IGridColumnDto columnDto, string displayValue)
        {
            if (columnDto.HasPrePostText)
            {
                string preText = (columnDto.PreText == null) ? string.Empty : columnDto.PreText.Replace("^", " ");
                preText = preText.Replace("<br>", Environment.NewLine);

                string postText = (columnDto.PostText == null) ? string.Empty : columnDto.PostText.Replace("^", " ");
                postText = postText.Replace("<br>", Environment.NewLine);

                displayValue = preText + displayValue + postText;
            }
            return displayValue;
        }

        /// <summary>
        /// An empty list returns before clearing, so existing sorting survives. Otherwise all
        /// descriptors are replaced and added in ascending SortOrder, level 1 first; equal orders
        /// keep their list order because OrderBy is stable.
        /// </summary>
        private void ApplySortSettings(RadGridView grid, List<SortDto> sortSettings)
        {
            if (!sortSettings.Any())
            {
                return;
            }
            //Reset any current sorting:
            grid.MasterTemplate.SortDescriptors.Clear();

            //Set:
            foreach (var sortDsc in sortSettings.OrderBy(p => p.SortOrder))
            {
                var sDsec = new SortDescriptor(sortDsc.PropertyName, sortDsc.SortDirection);
                grid.MasterTemplate.SortDescriptors.Add(sDsec);
            }
        }

        #endregion Misc helpers

        #endregion Helpers

        #region **** IDisposable Methods ****

        public void Dispose()
        {
        }

        #endregion **** IDisposable Methods ****
    }
}
