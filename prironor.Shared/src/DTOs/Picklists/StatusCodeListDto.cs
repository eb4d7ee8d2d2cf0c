/*
 * Carries one row of the membership status list between the sp_LST_GetStatuses and
 * sp_LST_ModifyStatus procedures and the screens that edit and pick statuses. Each stored column
 * has a private field and a property whose setter goes through DtoBase.SetValue. DbColumn names
 * the column, and Browsable, DisplayName and the grid attributes decide which properties show and
 * how. The visibility flags and IsHasExpirationBehavior are worked out from StatusExpirationRuleId
 * on every read. The ISystemListRecordDto members forward to StatusId, StatusName and IsDefault,
 * so generic pick lists can use a status.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A membership status: its dues, how it expires and what status follows. Not cached, because statuses
    /// are edited through sp_LST_ModifyStatus.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetStatuses")]
    [StoredProcedureUpdate("sp_LST_ModifyStatus")]
    [CachableCollection(false)]
    public class StatusCodeListDto : DtoBase, ISystemListRecordDto, IMultiSelectDto
    {
        #region Properties

        /// <summary>
        /// Key column id; DataValueProperty reads and writes this same field, so changing either
        /// one changes the other.
        /// </summary>
        private int _statusId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value);
        }

        /// <summary>
        /// Required, capped at 25 characters and the first sort column of the grid; pick lists show
        /// it through DisplayValueProperty.
        /// </summary>
        private string _statusName;
        [DbColumn("statusname")]
        [RequiredProperty("Status Name")]
        [DisplayName("Name")]
        [MaxLength(25)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value);
        }

        /// <summary>
        /// Short code of up to 10 characters, shown as the Code column; unlike StatusName it is not
        /// marked required, so it may be null.
        /// </summary>
        private string _statusDisplayCode;
        [DbColumn("display_code")]
        [DisplayName("Code")]
        [MaxLength(10)]
        public string StatusDisplayCode
        {
            get => _statusDisplayCode;
            set => SetValue(ref _statusDisplayCode, value);
        }

        private decimal _yearlyDues;
        [DbColumn("yearly_dues")]
        [DisplayName("Yearly Dues")]
        public decimal YearlyDues
        {
            get => _yearlyDues;
            set => SetValue(ref _yearlyDues, value);
        }

        /// <summary>
        /// The bool is declared with DbType string, as are all the other indicator columns in this
        /// class, so the stored value is text that the mapping turns into true or false.
        /// </summary>
        private bool _isProrateDues;
        [DbColumn("prorate_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsProrateDues
        {
            get => _isProrateDues;
            set => SetValue(ref _isProrateDues, value);
        }

        private int _prorateTypeId;
        [DbColumn("prorate_type_id")]
        [Browsable(false)]
        public int ProrateTypeId
        {
            get => _prorateTypeId;
            set => SetValue(ref _prorateTypeId, value);
        }

        /// <summary>
        /// Display text that goes with ProrateTypeId; like the other looked-up names here it
        /// carries IgnoreOnUpdate, and nothing in this class keeps it in step when ProrateTypeId
        /// changes.
        /// </summary>
        private string _prorateTypeName;
        [DbColumn("prorate_type_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ProrateTypeName
        {
            get => _prorateTypeName;
            set => SetValue(ref _prorateTypeName, value);
        }

        private decimal _customProrateAmount;
        /// <summary>
        /// Daily or monthly amount, depending on the prorate type.
        /// </summary>
        [DbColumn("custom_prorate_amount")]
        [Browsable(false)]
        public decimal CustomProrateAmount
        {
            get => _customProrateAmount;
            set => SetValue(ref _customProrateAmount, value);
        }

        /// <summary>
        /// Id of the relationship rule; IsHasAssociationRequirement arrives with the row and is not
        /// recomputed here when this id changes.
        /// </summary>
        private int _relationshipRuleId;
        [DbColumn("relationship_rule_id")]
        [Browsable(false)]
        public int RelationshipRuleId
        {
            get => _relationshipRuleId;
            set => SetValue(ref _relationshipRuleId, value);
        }

        private bool _isHasAssociationRequirement;
        /// <summary>
        /// True when the status's relationship rule requires the record to be associated with
        /// another one.
        /// </summary>
        [DbColumn("association_required_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsHasAssociationRequirement
        {
            get => _isHasAssociationRequirement;
            set => SetValue(ref _isHasAssociationRequirement, value);
        }

        private int _statusExpirationRuleId;
        /// <summary>
        /// Which StatusExpirationRuleEnum rule ends this status.
        /// </summary>
        [DbColumn("expiration_rule_id")]
        [Browsable(false)]
        public int StatusExpirationRuleId
        {
            get => _statusExpirationRuleId;
            set => SetValue(ref _statusExpirationRuleId, value);
        }

        private string _statusExpirationRuleName;
        [DbColumn("expiration_rule_name", IgnoreOnUpdate = true)]
        [DisplayName("Expires")]
        public string StatusExpirationRuleName
        {
            get => _statusExpirationRuleName;
            set => SetValue(ref _statusExpirationRuleName, value);
        }

        /// <summary>
        /// Nullable, so a status that does not expire by age can leave it empty; ExpireDays, by
        /// contrast, is a plain int and reads 0 when unused.
        /// </summary>
        private int? _expireAge;
        /// <summary>
        /// Only used by the Age rule.
        /// </summary>
        [DbColumn("expire_age")]
        [Browsable(false)]
        public int? ExpireAge
        {
            get => _expireAge;
            set => SetValue(ref _expireAge, value);
        }

        private int _expireDays;
        /// <summary>
        /// Only used by the start-plus-days rule.
        /// </summary>
        [DbColumn("expire_days")]
        [Browsable(false)]
        public int ExpireDays
        {
            get => _expireDays;
            set => SetValue(ref _expireDays, value);
        }

        /// <summary>
        /// Id of the status that follows this one; NextStatusName is its display text and, like the
        /// other names, is not updated from here.
        /// </summary>
        private int _nextStatusId;
        [DbColumn("next_status_id")]
        [Browsable(false)]
        public int NextStatusId
        {
            get => _nextStatusId;
            set => SetValue(ref _nextStatusId, value);
        }

        private string _nextStatusName;
        [DbColumn("next_status_name", IgnoreOnUpdate = true)]
        [DisplayName("Next Status")]
        public string NextStatusName
        {
            get => _nextStatusName;
            set => SetValue(ref _nextStatusName, value);
        }

        private int _nextStatusDelay;
        /// <summary>
        /// Grace days before the next status applies.
        /// </summary>
        [DbColumn("next_status_delay")]
        [Browsable(false)]
        public int NextStatusDelay
        {
            get => _nextStatusDelay;
            set => SetValue(ref _nextStatusDelay, value);
        }

        private int? _attendanceLimit;
        /// <summary>
        /// Null means no limit; zero blocks every activity assignment.
        /// </summary>
        [DbColumn("attendance_limit")]
        [Browsable(false)]
        public int? AttendanceLimit
        {
            get => _attendanceLimit;
            set => SetValue(ref _attendanceLimit, value);
        }

        /// <summary>
        /// Shown in the grid as a read-only check box; IsDefault below is shown the same way.
        /// </summary>
        private bool _isActiveStatusType;
        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsActiveStatusType
        {
            get => _isActiveStatusType;
            set => SetValue(ref _isActiveStatusType, value);
        }

        private bool _isDefaultMailFlag;
        [DbColumn("mail_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsDefaultMailFlag
        {
            get => _isDefaultMailFlag;
            set => SetValue(ref _isDefaultMailFlag, value);
        }

        private bool _isDefaultReportFlag;
        [DbColumn("report_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsDefaultReportFlag
        {
            get => _isDefaultReportFlag;
            set => SetValue(ref _isDefaultReportFlag, value);
        }

        private bool _isHidden;
        [DbColumn("hidden_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsHidden
        {
            get => _isHidden;
            set => SetValue(ref _isHidden, value);
        }

        private bool _isDeleteStatus;
        /// <summary>
        /// The status records get when they are deleted; there is one.
        /// </summary>
        [DbColumn("delete_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsDeleteStatus
        {
            get => _isDeleteStatus;
            set => SetValue(ref _isDeleteStatus, value);
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        /// <summary>
        /// Any rule other than Never ends the status at some point.
        /// </summary>
        [Browsable(false)]
        public bool IsHasExpirationBehavior => StatusExpirationRuleId != 0 && StatusExpirationRuleId != (int)StatusExpirationRuleEnum.Never;

        /// <summary>
        /// Each visibility flag compares StatusExpirationRuleId with one rule, so at most one is
        /// true. An Age rule shows ExpireAge, a StartPlusDays rule shows ExpireDays, and 0 or Never
        /// shows neither, the same two values for which IsHasExpirationBehavior is false.
        /// </summary>
        [Browsable(false)]
        public bool IsExpireAgeVisible => StatusExpirationRuleId == (int)StatusExpirationRuleEnum.Age;

        [Browsable(false)]
        public bool IsExpireDaysVisible => StatusExpirationRuleId == (int)StatusExpirationRuleEnum.StartPlusDays;

        /// <summary>
        /// XmlIgnore and JsonIgnore keep it out of XML and JSON serialisation, and it has no
        /// DbColumn, so a selection lives only in the object in memory.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// Ticked in a multi-select list; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsSelected
        {
            get => _isSelected;
            set => SetValue(ref _isSelected, value);
        }

        #region ISystemListRecordDto Members

        /// <summary>
        /// Pick-list adapter: reading or writing DisplayValueProperty goes straight to StatusName,
        /// so the two never differ; DataValueProperty and IsDefaultProperty do the same for
        /// StatusId and IsDefault.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => StatusName;
            set => StatusName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            get => StatusId;
            set => StatusId = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
