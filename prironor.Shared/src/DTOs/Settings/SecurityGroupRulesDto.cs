using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// A rule of one security group. Only denied rules are stored: saving an allowed rule that has a
    /// row deletes that row.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetSecurityGroupRules", "pvSec_Group_Id", "pvApplication_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifySecurityGroupRule")]
    [CachableCollection(false)]
    public class SecurityGroupRulesDto : SecurityGroupTreeFilterDto
    {
        #region Properties

        private int _secGroupRuleId;
        /// <summary>
        /// 0 until the rule is stored.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int SecGroupRuleId
        {
            get => _secGroupRuleId;
            set => SetValue(ref _secGroupRuleId, value);
        }

        private int _secGroupId;
        [DbColumn("sec_group_id")]
        public int SecGroupId
        {
            get => _secGroupId;
            set => SetValue(ref _secGroupId, value);
        }

        private DateTime? _updatedDate;
        [DbColumn("updated_date")]
        public DateTime? UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }

        #endregion Properties

        private bool _isDeleted;
        /// <summary>
        /// Marks a stored row for deletion on the next save; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }
    }
}
