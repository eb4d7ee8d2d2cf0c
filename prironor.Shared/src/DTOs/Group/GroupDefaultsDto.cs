/*
 * Holds one row of starting values for a group, fetched by a single-row procedure given an
 * explicit empty parameter list. The properties reuse the column names of the matching GroupDto
 * properties. Here, though, no int carries ZeroIntIsNull, and the class has no key, no name and no
 * update-procedure attribute.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// The values a new group starts with.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetGroupDefaults", new string[] { })]
    public class GroupDefaultsDto : DtoBase
    {
        private int _groupTypeId;
        [DbColumn("group_type_id")]
        public int GroupTypeId
        {
            get => _groupTypeId;
            set => SetValue(ref _groupTypeId, value, nameof(GroupTypeId));
        }

        // The three bool indicators declare DbType string, so their stored type is not the bool
        // the property exposes.
        private bool _isAutoRelate;
        [DbColumn("auto_relate_ind", DbType = typeof(string))]
        public bool IsAutoRelate
        {
            get => _isAutoRelate;
            set => SetValue(ref _isAutoRelate, value, nameof(IsAutoRelate));
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value, nameof(IsDefault));
        }

        private bool _isIncludeInMailings;
        [DbColumn("mailings_ind", DbType = typeof(string))]
        public bool IsIncludeInMailings
        {
            get => _isIncludeInMailings;
            set => SetValue(ref _isIncludeInMailings, value, nameof(IsIncludeInMailings));
        }

        // The columns othphcd1 and othphcd2 also back the OtherPhoneTypeId properties of GroupDto,
        // where they are flagged ZeroIntIsNull.
        private int _otherPhoneTypeId1;
        [DbColumn("othphcd1")]
        public int OtherPhoneTypeId1
        {
            get => _otherPhoneTypeId1;
            set => SetValue(ref _otherPhoneTypeId1, value, nameof(OtherPhoneTypeId1));
        }

        private int _otherPhoneTypeId2;
        [DbColumn("othphcd2")]
        public int OtherPhoneTypeId2
        {
            get => _otherPhoneTypeId2;
            set => SetValue(ref _otherPhoneTypeId2, value, nameof(OtherPhoneTypeId2));
        }

        // decimal keeps the dues as an exact decimal amount, free of binary floating-point
        // rounding.
        private decimal _yearlyDues;
        [DbColumn("yearly_dues")]
        public decimal YearlyDues
        {
            get => _yearlyDues;
            set => SetValue(ref _yearlyDues, value, nameof(YearlyDues));
        }
    }
}
