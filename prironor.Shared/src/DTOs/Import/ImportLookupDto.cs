using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// A value of a lookup table (city, state, status ...) that imported text is matched against, by
    /// its code or its name; new values are added through the update procedure.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetImportLookups", "pvImportTypeId")]
    [StoredProcedureUpdate("sp_SYS_ModifyImportLookup")]
    public class ImportLookupDto : DtoBase
    {
        private int _id;
        [DbColumn("id", IsKey = true)]
        public int Id
        {
            get => _id;
            set => SetValue(ref _id, value, nameof(Id));
        }

        private string _tableName;
        [DbColumn("table_name")]
        public string TableName
        {
            get => _tableName;
            set => SetValue(ref _tableName, value, nameof(TableName));
        }

        private string _codeValue;
        [DbColumn("code_value")]
        public string CodeValue
        {
            get => _codeValue;
            set => SetValue(ref _codeValue, value, nameof(CodeValue));
        }

        private string _codeName;
        [DbColumn("code_name")]
        public string CodeName
        {
            get => _codeName;
            set => SetValue(ref _codeName, value, nameof(CodeName));
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value, nameof(IsDefault));
        }

        /// <summary>
        /// CodeValue upper-cased, for case-insensitive matching.
        /// </summary>
        public string SearchCodeValue => CodeValue?.ToUpper();

        /// <summary>
        /// CodeName upper-cased, for case-insensitive matching.
        /// </summary>
        public string SearchCodeName => CodeName?.ToUpper();
    }
}
