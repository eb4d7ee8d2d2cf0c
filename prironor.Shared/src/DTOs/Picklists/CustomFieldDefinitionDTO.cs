/*
 * Holds one custom field definition row: its key, table and column, type and display ids,
 * allow-null flag, criteria type, default value, label, size, sort order and several yes/no usage
 * flags. Attributes map each stored property to a column, name a list procedure with a
 * pvRecord_Usage argument and an update procedure, and give grid labels, widths, sort ranks and
 * display types. IsRequired has no field of its own and is computed as the inverse of IsAllowNull,
 * whose setter also raises a change for IsRequired. The interface members expose CustomFieldName
 * as display text and CustomFieldColumnId as value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.CustomFieldDefinitionDto</para>
	/// <para>• Class used to set properties for CustomFieldDefinitionDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetCustomFieldDefinitions", "pvRecord_Usage")]
    [StoredProcedureUpdate("sp_LST_ModifyCustomFieldDefinition")]
    public class CustomFieldDefinitionDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public CustomFieldDefinitionDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _customFieldColumnId;
        [DbColumn("id", IsKey = true)]
        public int CustomFieldColumnId
        {
            get => _customFieldColumnId;
			set => SetValue(ref _customFieldColumnId, value);
        }
	
        private string _columnName;
        /// <summary>
        /// ColumnName and TableName both carry IgnoreOnUpdate = true and Browsable(false), which
        /// sets them apart from editable settings such as AppTypeId or DefaultValue.
        /// </summary>
        [DbColumn("cname", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ColumnName
        {
            get => _columnName;
			set => SetValue(ref _columnName, value);
        }
	
        private string _tableName;
        [DbColumn("tname", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string TableName
        {
            get => _tableName;
			set => SetValue(ref _tableName, value);
        }
	
        private int _appTypeId;
        [DbColumn("app_type_id")]
        public int AppTypeId
        {
            get => _appTypeId;
			set => SetValue(ref _appTypeId, value);
        }
	
        private int _recordUsageId;
        [DbColumn("record_usage_id")]
        public int RecordUsageId
        {
            get => _recordUsageId;
			set => SetValue(ref _recordUsageId, value);
        }
	
        private int _columnTypeId;
        [DbColumn("column_type_id")]
        public int ColumnTypeId
        {
            get => _columnTypeId;
			set => SetValue(ref _columnTypeId, value);
        }
	
        private int _columnDisplayTypeId;
        [DbColumn("column_display_type_id")]
        public int ColumnDisplayTypeId
        {
            get => _columnDisplayTypeId;
			set => SetValue(ref _columnDisplayTypeId, value);
        }
	
        private bool _isAllowNull;
        /// <summary>
        /// allow_null_ind is declared string-typed in the attribute while the property is bool;
        /// every *_ind flag in this class uses the same pairing.
        /// </summary>
        [DbColumn("allow_null_ind", DbType = typeof(string))]
        public bool IsAllowNull
        {
            get => _isAllowNull;
	        set {
	            SetValue(ref _isAllowNull, value);
                // IsRequired is computed from this field and has no backing field, so this line is
                // what announces its change; without it, listeners to IsRequired hear nothing when
                // only IsAllowNull is set.
                RaisePropertyChanged(nameof(IsRequired));
            }
        }
	
        private int _criteriaTypeId;
        [DbColumn("criteria_type_id")]
        public int CriteriaTypeId
        {
            get => _criteriaTypeId;
			set => SetValue(ref _criteriaTypeId, value);
        }
	
        private string _defaultValue;
        [DbColumn("default_value")]
        public string DefaultValue
        {
            get => _defaultValue;
			set => SetValue(ref _defaultValue, value);
        }
	
        private string _customFieldName;
        [DbColumn("display_name")]
        [DisplayName("Field Label")]
        [MaxLength(50)]
        [GridColumnSort(2)]
        [GridColumnWidth(150)]
        public string CustomFieldName
        {
            get => _customFieldName;
            set => SetValue(ref _customFieldName, value);
        }
	
        private string _columnTypeName;
        /// <summary>
        /// ColumnTypeName and CriteriaTypeName are names that sit beside ColumnTypeId and
        /// CriteriaTypeId; the id columns are the ones without IgnoreOnUpdate.
        /// </summary>
        [DbColumn("column_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Data Type")]
        [GridColumnWidth(80)]
        public string ColumnTypeName
        {
            get => _columnTypeName;
			set => SetValue(ref _columnTypeName, value);
        }
	
        private int _fieldSizeLimit;
        /// <summary>
        /// FieldSizeLimit maps to data_length and uses the InBoundsSelectIntWithHeader display
        /// type, the same one SortOrder uses.
        /// </summary>
        [DbColumn("data_length")]
        [DisplayName("Length")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.InBoundsSelectIntWithHeader)]
        public int FieldSizeLimit
        {
            get => _fieldSizeLimit;
			set => SetValue(ref _fieldSizeLimit, value);
        }
	
        private string _criteriaTypeName;
        [DbColumn("criteria_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Field Style")]
        [GridColumnWidth(80)]
        public string CriteriaTypeName
        {
            get => _criteriaTypeName;
			set => SetValue(ref _criteriaTypeName, value);
        }

        /// <summary>
        /// IsRequired has no backing field and no DbColumn, so it exists only as a view of
        /// allow_null_ind: reading gives !IsAllowNull, and setting IsRequired = true stores
        /// IsAllowNull = false, whose setter then raises changes for both names. Its grid column is
        /// a read-only checkbox labelled Required.
        /// </summary>
        [GridColumnWidthMax(75)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        [DisplayName("Required")]
        public bool IsRequired
        {
            get => !IsAllowNull;
            set => IsAllowNull = !value;
        }
	
        private int _sortOrder;
        /// <summary>
        /// GridColumnSort(1) here and GridColumnSort(2) on CustomFieldName are the two sort ranks
        /// declared in this class.
        /// </summary>
        [DbColumn("sort_order")]
        [DisplayName("Sort")]
        [GridColumnSort(1)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.InBoundsSelectIntWithHeader)]
        [GridColumnWidthMax(60)]
        [GridColumnAlignment(System.Drawing.ContentAlignment.MiddleCenter)]
        public int SortOrder
        {
            get => _sortOrder;
			set => SetValue(ref _sortOrder, value);
        }
	
        private bool _isImportable;
        [DbColumn("import_ind", DbType = typeof(string))]
        [DisplayName("Import")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsImportable
        {
            get => _isImportable;
			set => SetValue(ref _isImportable, value);
        }
	
        private bool _isEmailable;
        [DbColumn("email_ind", DbType = typeof(string))]
        [DisplayName("Email")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsEmailable
        {
            get => _isEmailable;
			set => SetValue(ref _isEmailable, value);
        }
	
        private bool _isReportable;
        [DbColumn("report_ind", DbType = typeof(string))]
        [DisplayName("Report")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsReportable
        {
            get => _isReportable;
			set => SetValue(ref _isReportable, value);
        }
	
        private bool _isQueryable;
        [DbColumn("query_ind", DbType = typeof(string))]
        [DisplayName("Search")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsQueryable
        {
            get => _isQueryable;
			set => SetValue(ref _isQueryable, value);
        }
	
        private bool _isActivitySearchable;
        [DbColumn("act_search_ind", DbType = typeof(string))]
        [DisplayName("Activity")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        [GridColumnWidthMax(75)]
        public bool IsActivitySearchable
        {
            get => _isActivitySearchable;
			set => SetValue(ref _isActivitySearchable, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => CustomFieldName;
            set => CustomFieldName = value;
        }

        public int DataValueProperty
        {
            get => CustomFieldColumnId;
            set => CustomFieldColumnId = value;
        }

        /// <summary>
        /// Unlike the other interface members, IsDefaultProperty is a plain auto-property that maps
        /// to no column and does not go through SetValue; it starts false and keeps whatever a
        /// caller sets.
        /// </summary>
        public bool IsDefaultProperty
        {
            get;
            set;
        }

        #endregion
    }
}
