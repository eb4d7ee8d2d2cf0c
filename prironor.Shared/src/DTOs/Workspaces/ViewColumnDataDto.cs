/*
 * Describes one column of a saved grid view. It is read per view with sp_SYS_GetViewColumns, keyed
 * by pvView_Id, and written back with sp_SYS_ModifyViewColumn. Properties marked IgnoreOnUpdate
 * are descriptive data that come with the read. The others are the user's settings. The
 * Browsable(false) ones stay out of generated grids and property views, so the editor shows only
 * Type, Heading, Width, Sort and Hidden. Each bool is stored in a string column, as each DbType
 * shows. The members that are not columns, and the IGridColumnDto members, are worked out from
 * these fields or are held only in memory.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// One column of a grid view: the field, its place, width, heading, alignment, case, sort and the text
    /// put before and after the value.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetViewColumns", "pvView_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyViewColumn")]
    [CachableCollection(false)]
    public class ViewColumnDataDto : DtoBase, IGridColumnDto, IDtoRemote
    {
        #region Properties

        /// <summary>
        /// The key of the row; PkId returns this same value for the grid interface.
        /// </summary>
        private int _viewColumnId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int ViewColumnId
        {
            get => _viewColumnId;
            set => SetValue(ref _viewColumnId, value);
        }

        private int _viewId;
        /// <summary>
        /// 0 until the view itself is stored.
        /// </summary>
        [DbColumn("view_id")]
        [Browsable(false)]
        public int ViewId
        {
            get => _viewId;
            set => SetValue(ref _viewId, value);
        }

        /// <summary>
        /// IsAlignmentEnabled depends on this value, so a column whose ColumnId is 0 cannot have
        /// its alignment set.
        /// </summary>
        private int _columnId;
        [DbColumn("column_id")]
        [Browsable(false)]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value);
        }

        private string _columnAlias;
        /// <summary>
        /// Name of the field in the workspace's data.
        /// </summary>
        [DbColumn("column_alias", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ColumnAlias
        {
            get => _columnAlias;
            set => SetValue(ref _columnAlias, value);
        }

        /// <summary>
        /// IsPrePostTextEnabled and IsCaseEnabled both compare this value against
        /// WindowFieldTypeEnum.Text.
        /// </summary>
        private int _columnTypeId;
        /// <summary>
        /// A WindowFieldTypeEnum value.
        /// </summary>
        [DbColumn("column_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int ColumnTypeId
        {
            get => _columnTypeId;
            set => SetValue(ref _columnTypeId, value);
        }

        private string _columnTypeName;
        [DbColumn("column_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Type")]
        public string ColumnTypeName
        {
            get => _columnTypeName;
            set => SetValue(ref _columnTypeName, value);
        }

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

        private int _criteriaTypeId;
        [DbColumn("criteria_type_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int CriteriaTypeId
        {
            get => _criteriaTypeId;
            set => SetValue(ref _criteriaTypeId, value);
        }

        private string _areaName;
        [DbColumn("area_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value);
        }

        /// <summary>
        /// Marked IgnoreOnUpdate, so it keeps the name as it was read while DisplayName holds the
        /// editable heading.
        /// </summary>
        private string _originalDisplayName;
        [DbColumn("orig_display_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string OriginalDisplayName
        {
            get => _originalDisplayName;
            set => SetValue(ref _originalDisplayName, value);
        }

        private string _displayName;
        /// <summary>
        /// The heading shown.
        /// </summary>
        [DbColumn("display_name")]
        [DisplayName("Heading")]
        [GridColumnWidthAuto]
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        /// <summary>
        /// Hidden from the grid. A move between rows changes only this value, which is why
        /// IsColumnOrderChanged exists.
        /// </summary>
        private int _columnOrder;
        [DbColumn("column_order")]
        [Browsable(false)]
        public int ColumnOrder
        {
            get => _columnOrder;
            set => SetValue(ref _columnOrder, value);
        }

        private int _columnWidth;
        /// <summary>
        /// Width in pixels.
        /// </summary>
        [DbColumn("column_width")]
        [DisplayName("Width")]
        public int ColumnWidth
        {
            get => _columnWidth;
            set => SetValue(ref _columnWidth, value);
        }

        private int _alignmentId;
        [DbColumn("alignment_id")]
        [Browsable(false)]
        public int AlignmentId
        {
            get => _alignmentId;
            set => SetValue(ref _alignmentId, value);
        }

        private int _caseId;
        [DbColumn("case_id")]
        [Browsable(false)]
        public int CaseId
        {
            get => _caseId;
            set => SetValue(ref _caseId, value);
        }

        /// <summary>
        /// This id is what gets written. SortLevelName, shown under "Sort", is a read-only label
        /// that comes with the row.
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
        [DisplayName("Sort")]
        public string SortLevelName
        {
            get => _sortLevelName;
            set => SetValue(ref _sortLevelName, value);
        }

        /// <summary>
        /// A bool held in a string column, as with every "_ind" column in this type.
        /// </summary>
        private bool _isDescendingSort;
        [DbColumn("sort_descending_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsDescendingSort
        {
            get => _isDescendingSort;
            set => SetValue(ref _isDescendingSort, value);
        }

        private bool _isHideColumn;
        [DbColumn("hide_column_ind", DbType = typeof(string))]
        [DisplayName("Hidden")]
        public bool IsHideColumn
        {
            get => _isHideColumn;
            set => SetValue(ref _isHideColumn, value);
        }

        private bool _isHideHeading;
        [DbColumn("hide_heading_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHideHeading
        {
            get => _isHideHeading;
            set => SetValue(ref _isHideHeading, value);
        }

        private bool _isSearchable;
        /// <summary>
        /// Only text fields can be searched from the grid.
        /// </summary>
        [DbColumn("searchable_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSearchable
        {
            get => _isSearchable;
            set => SetValue(ref _isSearchable, value);
        }

        /// <summary>
        /// Shown or used only when IsPrePostTextEnabled is true, that is, for text columns.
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

        #endregion Properties

        #region Not Columns

        /// <summary>
        /// XmlIgnore and JsonIgnore keep this flag, and the two members below it, out of the
        /// serialized column.
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// Marks a stored column for deletion on the next save; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }

        private bool _isColumnOrderChanged;
        /// <summary>
        /// Set when only the column's place changed, so the save still writes it; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsColumnOrderChanged
        {
            get => _isColumnOrderChanged;
            set => SetValue(ref _isColumnOrderChanged, value);
        }

        /// <summary>
        /// Tells rows apart before they have an id, for example while they are moved in the grid; not a
        /// column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// True only when ColumnTypeId equals the Text member of WindowFieldTypeEnum. Any other
        /// type gives false, even when PreText or PostText is set.
        /// </summary>
        [Browsable(false)]
        public bool IsPrePostTextEnabled => ColumnTypeId == (int)WindowFieldTypeEnum.Text;

        /// <summary>
        /// Uses the same test as IsPrePostTextEnabled, so case and pre/post text are always enabled
        /// together.
        /// </summary>
        [Browsable(false)]
        public bool IsCaseEnabled => ColumnTypeId == (int)WindowFieldTypeEnum.Text;

        /// <summary>
        /// For example, ColumnId 12 gives true and ColumnId 0 gives false.
        /// </summary>
        [Browsable(false)]
        public bool IsAlignmentEnabled => ColumnId > 0;

        #endregion Not Columns

        #region IGridColumnDto Members

        /// <summary>
        /// Returns ColumnWidth unchanged, since ColumnWidth is already in pixels.
        /// </summary>
        [Browsable(false)]
        public int ColumnWidthPx => ColumnWidth;

        /// <summary>
        /// True when either text is non-empty. For example, PreText "$" with a null PostText gives
        /// true. This does not check IsPrePostTextEnabled.
        /// </summary>
        [Browsable(false)]
        public bool HasPrePostText => !string.IsNullOrEmpty(PreText) || !string.IsNullOrEmpty(PostText);

        [Browsable(false)]
        public int PkId => ViewColumnId;

        #endregion IGridColumnDto Members
    }
}
