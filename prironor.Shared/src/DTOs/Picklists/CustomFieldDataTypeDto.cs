/*
 * Describes one data type that a custom field can use: a key, a column type text, a display name,
 * whether a length may be given, a maximum field length and a default flag. The list is cached and
 * read through sp_LST_GetCustomFieldDataTypes with no update procedure. Generic code sees it
 * through the combo box and system list adapters.
 */
using prironor.Shared.Attributes;
using System.Data;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetCustomFieldDataTypes")]
    public class CustomFieldDataTypeDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields

        private int _dataTypeId;
        private string _dbColType;
        private string _dataTypeName;
        private bool _isLengthAllowed;
        private int _maxFieldLength;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int DataTypeId
        {
            get => _dataTypeId;
            set => SetValue(ref _dataTypeId, value);
        }

        /// <summary>
        /// DbColType keeps the db_col_type text exactly as read; nothing in this class checks or
        /// uses it.
        /// </summary>
        [DbColumn("db_col_type")]
        public string DbColType
        {
            get => _dbColType;
            set => SetValue(ref _dbColType, value);
        }

        [DbColumn("display_name")]
        public string DataTypeName
        {
            get => _dataTypeName;
            set => SetValue(ref _dataTypeName, value);
        }

        /// <summary>
        /// allow_length_ind is a string column behind a bool. IsLengthAllowed and MaxFieldLength
        /// are stored separately, and nothing here ties one to the other.
        /// </summary>
        [DbColumn("allow_length_ind", null, DbType = typeof(string))]
        public bool IsLengthAllowed
        {
            get => _isLengthAllowed;
            set => SetValue(ref _isLengthAllowed, value);
        }

        /// <summary>
        /// Read from cf_max_length with no range check, so a zero or negative value is kept as
        /// given.
        /// </summary>
        [DbColumn("cf_max_length")]
        public int MaxFieldLength
        {
            get => _maxFieldLength;
            set => SetValue(ref _maxFieldLength, value);
        }

        [DbColumn("default_ind", null, DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }
        #endregion

        #region interfaceprops
        /// <summary>
        /// The combo box shows DataTypeName, read from display_name, and keys on DataTypeId.
        /// </summary>
        public string DisplayValueProperty { get => DataTypeName; set => DataTypeName = value; }
        public int DataValueProperty { get => DataTypeId; set => DataTypeId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods
        #endregion

    }
}
