/*
 * Carries one bulk change for sp_MEM_BulkUpdate: the column to change, the new value, the address
 * type and the clear and append switches. The change applies to the members listed in
 * MemberIdList. Every property is mapped with DbColumn and stored through SetValue. There is no
 * key column and no read procedure, so this class is only sent.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// One column changed on a list of members by a bulk update: the new value, or clear/append.
    /// </summary>
    [StoredProcedureUpdate("sp_MEM_BulkUpdate")]
    public class BulkUpdateDto : DtoBase
    {
        private int _updateTargetId;
        [DbColumn("update_target_id")]
        public int UpdateTargetId
        {
            get => _updateTargetId;
            set => SetValue(ref _updateTargetId, value, nameof(UpdateTargetId));
        }

        /// <summary>
        /// The member ids travel as one string rather than a collection, so the caller builds the
        /// text and the procedure receives it as a single value.
        /// </summary>
        private string _memberIdList;
        [DbColumn("member_id_list")]
        public string MemberIdList
        {
            get => _memberIdList;
            set => SetValue(ref _memberIdList, value, nameof(MemberIdList));
        }

        private int _addressTypeId;
        /// <summary>
        /// Marked ZeroIntIsNull, the same as the lookup ids in the member classes.
        /// </summary>
        [DbColumn("address_type_id", ZeroIntIsNull = true)]
        public int AddressTypeId
        {
            get => _addressTypeId;
            set => SetValue(ref _addressTypeId, value, nameof(AddressTypeId));
        }

        private string _columnName;
        [DbColumn("column_name")]
        public string ColumnName
        {
            get => _columnName;
            set => SetValue(ref _columnName, value, nameof(ColumnName));
        }

        private string _value;
        [DbColumn("column_value")]
        public string Value
        {
            get => _value;
            set => SetValue(ref _value, value, nameof(Value));
        }

        /// <summary>
        /// IsClearColumn and IsAppendValue are two independent bools, each mapped with string as
        /// DbType.
        /// </summary>
        private bool _isClearColumn;
        [DbColumn("clear_ind", DbType = typeof(string))]
        public bool IsClearColumn
        {
            get => _isClearColumn;
            set => SetValue(ref _isClearColumn, value, nameof(IsClearColumn));
        }

        private bool _isAppendValue;
        [DbColumn("append_ind", DbType = typeof(string))]
        public bool IsAppendValue
        {
            get => _isAppendValue;
            set => SetValue(ref _isAppendValue, value, nameof(IsAppendValue));
        }
    }
}
