/*
 * Describes one field of a user-defined report: which source column it shows, where it sits by
 * line and order, and its width, heading, font, colors, text before and after, calculation,
 * grouping and sort. Rows are read per report by sp_RPT_GetUserReportColumns and written by
 * sp_RPT_ModifyUserReportColumn. Properties marked IgnoreOnUpdate come back from the read but are
 * left out of the write. Layout-only state (pixel width, deleted flag, order flag, placeholder
 * Guid) maps to no column and is left out of XML and JSON. Read-only members derive a text check,
 * a calculation check and a format string from ColumnDisplayTypeId, and IGridColumnDto is met by
 * passing through existing properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// One field of a user-defined report: its line, order, width, heading, font and calculation.
    /// A font height of 0 and a null font name mean the defaults below.
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetUserReportColumns", "pvReport_Id")]
    [StoredProcedureUpdate("sp_RPT_ModifyUserReportColumn")]
    [CachableCollection(false)]
    public class UserReportColumnDto : DtoBase, IGridColumnDto, IDtoRemote
    {
        #region Properties

        /// <summary>
        /// An int that stays 0 until a value is read or assigned. PkId returns it to the grid.
        /// </summary>
        private int _udfColumnId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int UdfColumnId
        {
            get => _udfColumnId;
            set => SetValue(ref _udfColumnId, value);
        }

        private int _udfReportId;
        /// <summary>
        /// 0 until the report itself is stored.
        /// </summary>
        [DbColumn("udf_report_id")]
        [Browsable(false)]
        public int UdfReportId
        {
            get => _udfReportId;
            set => SetValue(ref _udfReportId, value);
        }

        /// <summary>
        /// Id of the source field. The three properties after it describe that field and are only
        /// read, never sent back by the update procedure.
        /// </summary>
        private int _columnId;
        [DbColumn("column_id")]
        [Browsable(false)]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value);
        }

        /// <summary>
        /// IgnoreOnUpdate: read with the row but not written, like ColumnAlias, ColumnDisplayTypeId
        /// and SortLevelName.
        /// </summary>
        private string _tableColumnName;
        [DbColumn("table_column_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string TableColumnName
        {
            get => _tableColumnName;
            set => SetValue(ref _tableColumnName, value);
        }

        private string _columnAlias;
        /// <summary>
        /// Name of the field in the report's data.
        /// </summary>
        [DbColumn("column_alias", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ColumnAlias
        {
            get => _columnAlias;
            set => SetValue(ref _columnAlias, value);
        }

        /// <summary>
        /// Drives IsTextData, IsCalculationTypeEnabled and ColumnFormatString. An id none of their
        /// cases lists gives false for both checks and a null format.
        /// </summary>
        private int _columnDisplayTypeId;
        /// <summary>
        /// A ColumnDisplayTypeEnum value.
        /// </summary>
        [DbColumn("column_display_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int ColumnDisplayTypeId
        {
            get => _columnDisplayTypeId;
            set => SetValue(ref _columnDisplayTypeId, value);
        }

        /// <summary>
        /// Shown in the grid under the label Heading and returned by DisplayName. It may be null.
        /// </summary>
        private string _headingName;
        [DbColumn("heading_name")]
        [DisplayName("Heading")]
        public string HeadingName
        {
            get => _headingName;
            set => SetValue(ref _headingName, value);
        }

        private int _columnLevel;
        /// <summary>
        /// The report line the field is on, from 1.
        /// </summary>
        [DbColumn("column_level")]
        [DisplayName("Line")]
        public int ColumnLevel
        {
            get => _columnLevel;
            set => SetValue(ref _columnLevel, value);
        }

        /// <summary>
        /// Position of the field among the report's fields, read and written with the row like
        /// ColumnLevel.
        /// </summary>
        private int _columnOrder;
        [DbColumn("column_order")]
        [Browsable(false)]
        public int ColumnOrder
        {
            get => _columnOrder;
            set => SetValue(ref _columnOrder, value);
        }

        /// <summary>
        /// Held as double but declared to the database as decimal through DbType. ColumnWidthPx
        /// holds a pixel width during layout, and nothing in this class converts between the two.
        /// </summary>
        private double _columnWidth;
        /// <summary>
        /// Width in the report's format units.
        /// </summary>
        [DbColumn("column_width", DbType = typeof(decimal))]
        [Browsable(false)]
        public double ColumnWidth
        {
            get => _columnWidth;
            set => SetValue(ref _columnWidth, value);
        }

        /// <summary>
        /// Held as bool but declared to the database as a string through DbType. The other flags
        /// whose columns end in _ind follow the same pattern.
        /// </summary>
        private bool _isHideColumn;
        [DbColumn("hide_column_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHideColumn
        {
            get => _isHideColumn;
            set => SetValue(ref _isHideColumn, value);
        }

        /// <summary>
        /// Hides only the heading; IsHideColumn is a separate flag, so a field can keep its value
        /// and lose its heading.
        /// </summary>
        private bool _isHideHeading;
        [DbColumn("hide_heading_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHideHeading
        {
            get => _isHideHeading;
            set => SetValue(ref _isHideHeading, value);
        }

        /// <summary>
        /// PreText and PostText surround the value. HasPrePostText is true when either one is
        /// non-empty, so null and an empty string both count as absent.
        /// </summary>
        private string _preText;
        [DbColumn("pre_text")]
        [Browsable(false)]
        public string PreText
        {
            get => _preText;
            set => SetValue(ref _preText, value);
        }

        private string _postText;
        [DbColumn("post_text")]
        [Browsable(false)]
        public string PostText
        {
            get => _postText;
            set => SetValue(ref _postText, value);
        }

        /// <summary>
        /// The setter accepts any value whatever the display type. IsCalculationTypeEnabled is
        /// where the numeric types are told apart.
        /// </summary>
        private int _calculationTypeId;
        [DbColumn("calculation_type_id")]
        [Browsable(false)]
        public int CalculationTypeId
        {
            get => _calculationTypeId;
            set => SetValue(ref _calculationTypeId, value);
        }

        /// <summary>
        /// Another bool stored as a string indicator through DbType.
        /// </summary>
        private bool _isGroup;
        [DbColumn("group_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsGroup
        {
            get => _isGroup;
            set => SetValue(ref _isGroup, value);
        }

        /// <summary>
        /// The getter returns the stored value, null included, without putting DefaultFont in its
        /// place.
        /// </summary>
        private string _fontName;
        [DbColumn("font_name")]
        [Browsable(false)]
        public string FontName
        {
            get => _fontName;
            set => SetValue(ref _fontName, value);
        }

        /// <summary>
        /// 0 stands for DefaultFontHeight, which is 9. The getter returns 0 as stored.
        /// </summary>
        private int _fontHeight;
        [DbColumn("font_height")]
        [Browsable(false)]
        public int FontHeight
        {
            get => _fontHeight;
            set => SetValue(ref _fontHeight, value);
        }

        /// <summary>
        /// Kept as text, unlike DefaultFontColor, which is a System.Drawing.Color; nothing in this
        /// class parses it. BackColor is held the same way.
        /// </summary>
        private string _fontColor;
        [DbColumn("font_color")]
        [Browsable(false)]
        public string FontColor
        {
            get => _fontColor;
            set => SetValue(ref _fontColor, value);
        }

        private string _backColor;
        [DbColumn("back_color")]
        [Browsable(false)]
        public string BackColor
        {
            get => _backColor;
            set => SetValue(ref _backColor, value);
        }

        /// <summary>
        /// IsBold, IsItalic, IsUnderline and IsStrikeout are independent flags, each a string
        /// indicator in the database, so any combination can be stored.
        /// </summary>
        private bool _isBold;
        [DbColumn("bold_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsBold
        {
            get => _isBold;
            set => SetValue(ref _isBold, value);
        }

        private bool _isItalic;
        [DbColumn("italic_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsItalic
        {
            get => _isItalic;
            set => SetValue(ref _isItalic, value);
        }

        private bool _isUnderline;
        [DbColumn("underline_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsUnderline
        {
            get => _isUnderline;
            set => SetValue(ref _isUnderline, value);
        }

        private bool _isStrikeout;
        [DbColumn("strikeout_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsStrikeout
        {
            get => _isStrikeout;
            set => SetValue(ref _isStrikeout, value);
        }

        /// <summary>
        /// CaseId and AlignmentId are plain ints that this class never casts to an enum or checks.
        /// </summary>
        private int _caseId;
        [DbColumn("case_id")]
        [Browsable(false)]
        public int CaseId
        {
            get => _caseId;
            set => SetValue(ref _caseId, value);
        }

        private int _alignmentId;
        [DbColumn("alignment_id")]
        [Browsable(false)]
        public int AlignmentId
        {
            get => _alignmentId;
            set => SetValue(ref _alignmentId, value);
        }

        /// <summary>
        /// SortLevelId is written back, but SortLevelName is IgnoreOnUpdate, so a name changed here
        /// is not saved by the update procedure.
        /// </summary>
        private int _sortLevelId;
        [DbColumn("sort_level_id")]
        [Browsable(false)]
        public int SortLevelId
        {
            get => _sortLevelId;
            set => SetValue(ref _sortLevelId, value);
        }

        private string _sortLevelName;
        [DbColumn("sort_level_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string SortLevelName
        {
            get => _sortLevelName;
            set => SetValue(ref _sortLevelName, value);
        }

        /// <summary>
        /// Exposed again to the grid as IsDescendingSort.
        /// </summary>
        private bool _isSortDescending;
        [DbColumn("sort_descending_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSortDescending
        {
            get => _isSortDescending;
            set => SetValue(ref _isSortDescending, value);
        }

        /// <summary>
        /// Stored as given. This class neither parses nor checks the expression.
        /// </summary>
        private string _expressionString;
        [DbColumn("expression_string")]
        [Browsable(false)]
        public string ExpressionString
        {
            get => _expressionString;
            set => SetValue(ref _expressionString, value);
        }

        #endregion Properties

        #region Defaults

        /// <summary>
        /// Defaults for a field whose FontName is null or whose FontHeight is 0. Color cannot be
        /// const, so the colors are static readonly. DefaultFontHeight is a const int, so its value
        /// is fixed into any code that uses it.
        /// </summary>
        public static readonly string DefaultFont = "Arial";
        public const int DefaultFontHeight = 9;
        public static readonly Color DefaultFontColor = Color.Black;
        public static readonly Color DefaultBackColor = Color.White;

        #endregion Defaults

        #region Not Columns

        /// <summary>
        /// Has no DbColumn and is left out of XML and JSON, so it is neither saved nor carried
        /// through serialization.
        /// </summary>
        private int _columnWidthPx;
        /// <summary>
        /// ColumnWidth in screen pixels while the report is laid out; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public int ColumnWidthPx
        {
            get => _columnWidthPx;
            set => SetValue(ref _columnWidthPx, value);
        }

        /// <summary>
        /// No column and not serialized, so a copy made through XML or JSON comes back false.
        /// </summary>
        private bool _isDeleted;
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }

        /// <summary>
        /// Like IsDeleted: no column, not serialized, and false again after a round trip through
        /// XML or JSON.
        /// </summary>
        private bool _isColumnOrderChanged;
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsColumnOrderChanged
        {
            get => _isColumnOrderChanged;
            set => SetValue(ref _isColumnOrderChanged, value);
        }

        /// <summary>
        /// Tells rows apart before they have an id, for example while they are moved in the grid;
        /// a clone keeps it, so an edited clone finds its row in the list it came from; not a
        /// column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// True only for the Text display type. The enum is cast to int for the comparison, so its
        /// numeric values must equal the stored ids.
        /// </summary>
        [Browsable(false)]
        public bool IsTextData => ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.Text;

        /// <summary>
        /// Sums and averages only make sense on numbers.
        /// </summary>
        [Browsable(false)]
        public bool IsCalculationTypeEnabled =>
            ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.DecimalCurrency ||
            ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.DecimalNonCurrency ||
            ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.Number;

        /// <summary>
        /// The .NET format for the field's display type, or null to print the value as it is.
        /// </summary>
        [Browsable(false)]
        public string ColumnFormatString
        {
            get
            {
                // Casting an int that no enum member has does not throw; that value simply reaches
                // default. For example, DecimalCurrency gives {0:C2}, so string.Format with 12.5
                // prints it as currency with two decimals in the current culture.
                switch ((ColumnDisplayTypeEnum)ColumnDisplayTypeId)
                {
                    case ColumnDisplayTypeEnum.DecimalCurrency:
                        return "{0:C2}";
                    case ColumnDisplayTypeEnum.DecimalNonCurrency:
                        return "{0:N2}";
                    // N0 rounds to a whole number with group separators: 1234.6 prints as 1,235 in
                    // en-US.
                    case ColumnDisplayTypeEnum.Number:
                        return "{0:N0}";
                    case ColumnDisplayTypeEnum.Date:
                        return "{0:d}";
                    case ColumnDisplayTypeEnum.Time:
                        return "{0:t}";
                    case ColumnDisplayTypeEnum.DateTime:
                        return "{0:g}";
                    // P multiplies by 100 before formatting: 0.125 prints as 12.5 % with one
                    // decimal, spacing set by the culture.
                    case ColumnDisplayTypeEnum.Percent1:
                        return "{0:P1}";
                    // Text and every unlisted id return null, which means the value is printed
                    // unformatted.
                    default:
                        return null;
                }
            }
        }

        #endregion Not Columns

        #region IGridColumnDto Members

        /// <summary>
        /// The grid name of the column is its heading, so a null heading gives a null display name.
        /// </summary>
        [Browsable(false)]
        public string DisplayName => HeadingName;

        [Browsable(false)]
        public bool HasPrePostText => !string.IsNullOrEmpty(PreText) || !string.IsNullOrEmpty(PostText);

        /// <summary>
        /// 0 for a field that has not been stored, which is why PlaceholderGuid and not PkId tells
        /// new rows apart.
        /// </summary>
        [Browsable(false)]
        public int PkId => UdfColumnId;

        [Browsable(false)]
        public bool IsDescendingSort => IsSortDescending;

        /// <summary>
        /// Always false for every report field.
        /// </summary>
        [Browsable(false)]
        public bool IsSearchable => false;

        #endregion IGridColumnDto Members
    }
}
