/*
 * Holds one log-level choice for an e-mail profile, read with no parameters and marked as a
 * cachable collection. Unlike the state and user lists, its default flag comes from a column,
 * default_ind. The combobox members pass through to LogTypeId, LogTypeName and IsDefault.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// How much an e-mail profile logs while sending, for the profile's drop-down.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetEmailLogTypes")]
    [CachableCollection(true)]
    public class EmailLogTypeDto : DtoBase, ISystemListRecordDto
    {
        private int _logTypeId;
        [DbColumn("id", IsKey = true)]
        public int LogTypeId
        {
            get => _logTypeId;
            set => SetValue(ref _logTypeId, value, nameof(LogTypeId));
        }

        private string _logTypeName;
        [DbColumn("log_type_name")]
        public string LogTypeName
        {
            get => _logTypeName;
            set => SetValue(ref _logTypeName, value, nameof(LogTypeName));
        }

        private bool _isDefault;
        /// <summary>
        /// The column is declared with a string DbType while the property is bool, so the mapping
        /// has to convert between the stored string and the bool.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value, nameof(IsDefault));
        }

        #region Combobox
        public string DisplayValueProperty { get => LogTypeName; set => LogTypeName = value; }
        public int DataValueProperty { get => LogTypeId; set => LogTypeId = value; }
        /// <summary>
        /// Because this passes through to IsDefault, the default choice of a list control follows
        /// the default_ind of the row.
        /// </summary>
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion
    }
}
