using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Data transfer object for custom field column detail list data
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetCustomFieldColumnMetaData", "pvWorkspace_Id")]
    public class CustomFieldColumnDetailDto : DtoBase
    {
        #region Private Variables

        /// <summary>
        /// Fields only back the properties below; each setter goes through SetValue from DtoBase,
        /// so writes should use the properties rather than these fields directly.
        /// </summary>
        private int _columnId;
        private string _tableName;
        private string _columnName;
        private string _columnDisplayName;
        private int _columnTypeId;
        private int _columnDisplayTypeId;
        private int _dbColumnLength;
        private bool _isAllowNull;
        private int _recordUsageId;
        private int _criteriaTypeId;
        private string _columnAlias;
        private string _originalDisplayName;
        private bool _isActivitySearch;
        private int _sortOrder;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the column Id
        /// </summary>
        [DbColumn("id", name: "ColumnId", IsKey = true)]
        public int ColumnId
        {
            // ColumnId is marked as the key column, so rows loaded from the stored procedure are
            // told apart by this value.
            get { return _columnId; }

            set { SetValue(ref _columnId, value); }
        }

        /// <summary>
        /// Gets or sets the table name
        /// </summary>
        [DbColumn("tname", name: "TableName")]
        public string TableName
        {
            get { return _tableName; }

            set { SetValue(ref _tableName, value); }
        }
        
        /// <summary>
        /// Gets or sets the column name
        /// </summary>
        [DbColumn("cname", name: "ColumnName")]
        public string ColumnName
        {
            get { return _columnName; }

            set { SetValue(ref _columnName, value); }
        }

        /// <summary>
        /// Gets or sets the column display name
        /// </summary>
        [DbColumn("ColumnDisplayName", name:"ColumnDisplayName", IgnoreOnUpdate = true)]
        public string ColumnDisplayName
        {
            // The setter is declared before the getter here, which has no effect on behaviour; the
            // attribute excludes this column when updates are written.
            set { SetValue(ref _columnDisplayName, value); }

            get { return _columnDisplayName; }
        }

        /// <summary>
        /// Gets or sets the table code for the column type
        /// </summary>
        [DbColumn("column_type_id", name: "ColumnTypeId")]
        public int ColumnTypeId
        {
            get { return _columnTypeId; }

            set { SetValue(ref _columnTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the table code for the column display type (text, dropdown, etc.)
        /// </summary>
        [DbColumn("column_display_type_id", name: "ColumnDisplayTypeId")]
        public int ColumnDisplayTypeId
        {
            get { return _columnDisplayTypeId; }

            set { SetValue(ref _columnDisplayTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the db column length
        /// </summary>
        [DbColumn("data_length", name: "DbColumnLength")]
        public int DbColumnLength
        {
            get { return _dbColumnLength; }

            set { SetValue(ref _dbColumnLength, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether allow nulls
        /// </summary>
        [DbColumn("allow_null_ind", defaultValue: true, name: "IsAllowNull", DbType = typeof(string))]
        public bool IsAllowNull
        {
            // The stored value is a string column converted to bool, as DbType says; when the
            // column gives no value the attribute default is true.
            get { return _isAllowNull; }

            set { SetValue(ref _isAllowNull, value); }
        }

        /// <summary>
        /// Gets or sets the table code for the record usage
        /// </summary>
        [DbColumn("record_usage_id", name: "RecordUsageId")]
        public int RecordUsageId
        {
            get { return _recordUsageId; }

            set { SetValue(ref _recordUsageId, value); }
        }

        /// <summary>
        /// Gets or sets the table code for the criteria type
        /// </summary>
        [DbColumn("criteria_type_id", name: "CriteriaTypeId")]
        public int CriteriaTypeId
        {
            get { return _criteriaTypeId; }

            set { SetValue(ref _criteriaTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the alias to be used when referencing the custom field in places like reports
        /// </summary>
        [DbColumn("column_alias", name: "ColumnAlias")]
        public string ColumnAlias
        {
            get { return _columnAlias; }

            set { SetValue(ref _columnAlias, value); }
        }

        /// <summary>
        /// Gets or sets the original custom field display name
        /// </summary>
        [DbColumn("orig_display_name", name: "OriginalDisplayName", IgnoreOnUpdate = true)]
        public string OriginalDisplayName
        {
            // Excluded from updates like ColumnDisplayName, so the stored original name is never
            // written back from this object.
            get { return _originalDisplayName; }

            set { SetValue(ref _originalDisplayName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the column is used for activity search
        /// </summary>
        [DbColumn("act_search_ind", defaultValue: false, name: "IsActivitySearch", DbType = typeof(string))]
        public bool IsActivitySearch
        {
            // Also read from a string column; the attribute default here is false, unlike
            // IsAllowNull.
            get { return _isActivitySearch; }

            set { SetValue(ref _isActivitySearch, value); }
        }

        /// <summary>
        /// Gets or sets the sort order 
        /// </summary>
        [DbColumn("sort_order", name: "SortOrder")]
        public int SortOrder
        {
            get { return _sortOrder; }

            set { SetValue(ref _sortOrder, value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldColumnDetailDto" /> class.
        /// </summary>
        public CustomFieldColumnDetailDto()
        {
        }

        #endregion
    }
}
