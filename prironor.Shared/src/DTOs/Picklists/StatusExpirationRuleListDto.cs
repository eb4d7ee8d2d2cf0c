/*
 * Holds one status expiration rule row from sp_LST_GetStatusExpirationRules, in a collection
 * marked cachable. The id, description, code and default flag are mapped by DbColumn and stored
 * through SetValue. The combo-box members expose only the id and description, and the default flag
 * is forwarded both ways to IsDefault.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [StoredProcedureGetMultiple("sp_LST_GetStatusExpirationRules")]
    [CachableCollection(true)]
    public class StatusExpirationRuleListDto : DtoBase, ISystemListRecordDto
    {
        private int _expirationRuleId;
        [DbColumn("id", IsKey = true)]
        public int ExpirationRuleId
        {
            get { return _expirationRuleId; }
            set { SetValue(ref _expirationRuleId, value); }
        }

        private string _ruleName;
        [DbColumn("rule_description")]
        public string RuleName
        {
            get { return _ruleName; }
            set { SetValue(ref _ruleName, value); }
        }

        /// <summary>
        /// Loaded with the row but not reached through any combo-box member, so callers must read
        /// it directly.
        /// </summary>
        private string _ruleCode;
        [DbColumn("rule_code")]
        public string RuleCode
        {
            get { return _ruleCode; }
            set { SetValue(ref _ruleCode, value); }
        }

        /// <summary>
        /// Declared with a string database type for default_ind, although it is held as a bool.
        /// </summary>
        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return RuleName; } set { RuleName = value; } }
        public int DataValueProperty { get { return ExpirationRuleId; } set { ExpirationRuleId = value; } }
        public bool IsDefaultProperty { get { return IsDefault; } set { IsDefault = value; } }

        #endregion
    }
}
