/*
 * Describes one database column's metadata, read through the sp_SYS_GetColumnMetaData procedure
 * with three named parameters, and lets the same record serve as an integer-valued combo box item.
 * Each mapped property carries a DbColumn attribute naming its result column and its own property
 * name, with id flagged as the key. The combo box interface members are aliases over ColumnId and
 * ColumnDisplayName rather than separate storage, so a change made through either name is one
 * change.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Database
{
    [StoredProcedureGetMultiple("sp_SYS_GetColumnMetaData", "pvWorkspaceTypeId", "pvProfessional", "pvProcessType")]
    public class ColumnDetailDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
        
    {
        #region Backing Fields

        private int _columnId;

        private string _tableName;

        private string _columnName;

        private string _columnDisplayName;

        private int _columnTypeId;

        private string _columnTypeName;

        private int _columnDisplayTypeId;

        private int _dbColumnLength;

        private int _widthPixels;

        private double _widthInches;

        private bool _isAllowNull;

        private int _recordUsageId;

        private string _criteriaTypeName;

        private int _criteriaTypeId;

        private int _areaId;

        private string _areaName;

        private bool _isUsedOnView;

        #endregion

        #region Public Properties

        [DbColumn("id", null, nameof(ColumnId), IsKey = true)]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value);
        }

        [DbColumn("tname", null, nameof(TableName))]
        public string TableName
        {
            get => _tableName;
            set => SetValue(ref _tableName, value);
        }

        [DbColumn("cname", null, nameof(ColumnName))]
        public string ColumnName
        {
            get => _columnName;
            set => SetValue(ref _columnName, value);
        }

        /// <summary>
        /// IgnoreOnUpdate marks this property, ColumnTypeName, CriteriaTypeName, AreaId and
        /// AreaName; the ids ColumnTypeId, ColumnDisplayTypeId and CriteriaTypeId stay unflagged.
        /// </summary>
        [DbColumn("ColumnDisplayName", null, nameof(ColumnDisplayName), IgnoreOnUpdate = true)]
        public string ColumnDisplayName
        {
            get => _columnDisplayName;
            set => SetValue(ref _columnDisplayName, value);
        }

        [DbColumn("column_type_id", null, nameof(ColumnTypeId))]
        public int ColumnTypeId
        {
            get => _columnTypeId;
            set => SetValue(ref _columnTypeId, value);
        }

        [DbColumn("column_type_name", null, nameof(ColumnTypeName), IgnoreOnUpdate = true)]
        public string ColumnTypeName
        {
            get => _columnTypeName;
            set => SetValue(ref _columnTypeName, value);
        }
        
        [DbColumn("column_display_type_id", null, nameof(ColumnDisplayTypeId))]
        public int ColumnDisplayTypeId
        {
            get => _columnDisplayTypeId;
            set => SetValue(ref _columnDisplayTypeId, value);
        }

        [DbColumn("data_length", null, nameof(DbColumnLength))]
        public int DbColumnLength
        {
            get => _dbColumnLength;
            set => SetValue(ref _dbColumnLength, value);
        }

        /// <summary>
        /// The second DbColumn argument is null for most columns but is 100 here, and 1, true and
        /// "" on width_inch, allow_null_ind and area_name. DbType names a type other than the
        /// property's own, here long for an int.
        /// </summary>
        [DbColumn("width_px", 100, nameof(WidthPixels), DbType = typeof(long))]
        public int WidthPixels
        {
            get => _widthPixels;
            set => SetValue(ref _widthPixels, value);
        }

        [DbColumn("width_inch", 1, nameof(WidthInches), DbType = typeof(decimal))]
        public double WidthInches
        {
            get => _widthInches;
            set => SetValue(ref _widthInches, value);
        }

        /// <summary>
        /// A bool property whose DbColumn names string as its DbType and true as its second
        /// argument.
        /// </summary>
        [DbColumn("allow_null_ind", true, nameof(IsAllowNull), DbType = typeof(string))]
        public bool IsAllowNull
        {
            get => _isAllowNull;
            set => SetValue(ref _isAllowNull, value);
        }

        [DbColumn("record_usage_id", null, nameof(RecordUsageId))]
        public int RecordUsageId
        {
            get => _recordUsageId;
            set => SetValue(ref _recordUsageId, value);
        }

        [DbColumn("criteria_type_name", null, nameof(CriteriaTypeName), IgnoreOnUpdate = true)]
        public string CriteriaTypeName
        {
            get => _criteriaTypeName;
            set => SetValue(ref _criteriaTypeName, value);
        }

        [DbColumn("criteria_type_id", null, nameof(CriteriaTypeId))]
        public int CriteriaTypeId
        {
            get => _criteriaTypeId;
            set => SetValue(ref _criteriaTypeId, value);
        }

        [DbColumn("area_id", null, nameof(AreaId), DbType = typeof(long), IgnoreOnUpdate = true)]
        public int AreaId
        {
            get => _areaId;
            set => SetValue(ref _areaId, value);
        }

        [DbColumn("area_name", "", nameof(AreaName), IgnoreOnUpdate = true)]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value);
        }

        /// <summary>
        /// Joins the two names with a dot, so TableName "Person" and ColumnName "Surname" give
        /// "Person.Surname"; a null part becomes empty text, giving ".Surname".
        /// </summary>
        public string TableColumnName => $"{TableName}.{ColumnName}";

        /// <summary>
        /// Has no DbColumn attribute, unlike the stored properties above it, but is still set
        /// through SetValue.
        /// </summary>
        public bool IsUsedOnView
        {
            get => _isUsedOnView;
            set => SetValue(ref _isUsedOnView, value);
        }

        #endregion

        #region Interface Implementations

        #region IComboBoxDto

        /// <summary>
        /// Reads and writes ColumnDisplayName, so its value lives in the _columnDisplayName field.
        /// </summary>
        public string DisplayValueProperty { get => ColumnDisplayName; set => ColumnDisplayName = value; }

        /// <summary>
        /// A plain auto-property with its own storage, not routed through SetValue.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion

        #region IComboBoxIntDto

        /// <summary>
        /// Reads and writes ColumnId, so setting this to 42 makes ColumnId 42 as well.
        /// </summary>
        public int DataValueProperty { get => ColumnId; set => ColumnId = value; }

        #endregion

        #endregion

    }
}
