/*
 * Feeds a drop-down of relationship rules read by sp_LST_GetRelationshipRules and marked as a
 * cachable collection. Through ISystemListRecordDto it exposes RuleName as the text and the rule
 * id as the value.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// A rule that relates the members of a household when a status changes, for the status's
    /// drop-down.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetRelationshipRules")]
    [CachableCollection(true)]
    public class RelationshipRuleDto : DtoBase, ISystemListRecordDto
    {
        private int _relationshipRuleId;
        [DbColumn("id", IsKey = true)]
        public int RelationshipRuleId
        {
            get => _relationshipRuleId;
            set => SetValue(ref _relationshipRuleId, value, nameof(RelationshipRuleId));
        }

        private string _ruleName;
        [DbColumn("rule_name")]
        public string RuleName
        {
            get => _ruleName;
            set => SetValue(ref _ruleName, value, nameof(RuleName));
        }

        #region Combobox
        /// <summary>
        /// These members alias the stored properties, so setting DisplayValueProperty or
        /// DataValueProperty writes RuleName or RelationshipRuleId through their setters.
        /// </summary>
        public string DisplayValueProperty { get => RuleName; set => RuleName = value; }
        public int DataValueProperty { get => RelationshipRuleId; set => RelationshipRuleId = value; }
        /// <summary>
        /// IsDefaultProperty has no column behind it and stays false unless code sets it.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
