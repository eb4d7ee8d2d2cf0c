/*
 * Base type for the security rule rows. It carries the rule keyword, its description and area,
 * whether it is allowed, and a set of bool indicators for action kind and area. The indicators are
 * stored as string columns and converted to bool through DbType. KeywordDescription and AreaName
 * are IgnoreOnUpdate, so they are loaded for display but never written back. The other columns
 * carry no such mark and are not excluded from updates.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// The flags the security rule grids filter on (SecurityGroupFilterHelper names them with nameof);
    /// the rule DTOs derive from it so every rule row carries them.
    /// </summary>
    public class SecurityGroupTreeFilterDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Keyword is stored as text, not as the SecurityKey enum, so a name with no matching enum
        /// member still loads.
        /// </summary>
        private string _keyword;
        /// <summary>
        /// The SecurityKey name this rule is about.
        /// </summary>
        [DbColumn("keyword")]
        public string Keyword
        {
            get => _keyword;
            set => SetValue(ref _keyword, value);
        }

        /// <summary>
        /// The description comes from the database for the Rule column and is skipped on update.
        /// </summary>
        private string _keywordDescription;
        [DbColumn("keyword_description", IgnoreOnUpdate = true)]
        [DisplayName("Rule")]
        public string KeywordDescription
        {
            get => _keywordDescription;
            set => SetValue(ref _keywordDescription, value);
        }

        /// <summary>
        /// The area name is read for the Area column and skipped on update. The is...Area flags
        /// below are what the filters use.
        /// </summary>
        private string _areaName;
        [DbColumn("area_name", IgnoreOnUpdate = true)]
        [DisplayName("Area")]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value);
        }

        /// <summary>
        /// Allowed_ind is text in the database and is converted to bool through DbType string, like
        /// every indicator below.
        /// </summary>
        private bool _isAllowed;
        /// <summary>
        /// Denied rules are the ones stored; an allowed rule has no row of its own.
        /// </summary>
        [DbColumn("allowed_ind", DbType = typeof(string))]
        [DisplayName("Allowed")]
        public bool IsAllowed
        {
            get => _isAllowed;
            set => SetValue(ref _isAllowed, value);
        }

        /// <summary>
        /// The action indicators mark the kind of action a rule covers. The add, edit, delete,
        /// tab-window and misc flags are independent, and nothing here keeps exactly one of them
        /// set.
        /// </summary>
        private bool _isAddAction;
        [DbColumn("add_action_ind", DbType = typeof(string))]
        public bool IsAddAction
        {
            get => _isAddAction;
            set => SetValue(ref _isAddAction, value);
        }

        private bool _isEditAction;
        [DbColumn("edit_action_ind", DbType = typeof(string))]
        public bool IsEditAction
        {
            get => _isEditAction;
            set => SetValue(ref _isEditAction, value);
        }

        private bool _isDeleteAction;
        [DbColumn("delete_action_ind", DbType = typeof(string))]
        public bool IsDeleteAction
        {
            get => _isDeleteAction;
            set => SetValue(ref _isDeleteAction, value);
        }

        /// <summary>
        /// The tab-window indicator is mapped and filtered like the action flags, though it names a
        /// window kind rather than an action.
        /// </summary>
        private bool _isTabWindow;
        [DbColumn("tab_window_ind", DbType = typeof(string))]
        public bool IsTabWindow
        {
            get => _isTabWindow;
            set => SetValue(ref _isTabWindow, value);
        }

        /// <summary>
        /// The misc-action indicator is meant for rules that are not add, edit, delete or
        /// tab-window. Nothing here enforces that.
        /// </summary>
        private bool _isMiscAction;
        [DbColumn("misc_action_ind", DbType = typeof(string))]
        public bool IsMiscAction
        {
            get => _isMiscAction;
            set => SetValue(ref _isMiscAction, value);
        }

        /// <summary>
        /// The area indicators below each map to their own area_ind column. More than one may be
        /// true on a row, since no code here makes them exclusive.
        /// </summary>
        private bool _isMemberArea;
        [DbColumn("member_area_ind", DbType = typeof(string))]
        public bool IsMemberArea
        {
            get => _isMemberArea;
            set => SetValue(ref _isMemberArea, value);
        }

        /// <summary>
        /// Group area indicator, read from group_area_ind.
        /// </summary>
        private bool _isGroupArea;
        [DbColumn("group_area_ind", DbType = typeof(string))]
        public bool IsGroupArea
        {
            get => _isGroupArea;
            set => SetValue(ref _isGroupArea, value);
        }

        /// <summary>
        /// Reports area indicator, read from reports_area_ind.
        /// </summary>
        private bool _isReportsArea;
        [DbColumn("reports_area_ind", DbType = typeof(string))]
        public bool IsReportsArea
        {
            get => _isReportsArea;
            set => SetValue(ref _isReportsArea, value);
        }

        /// <summary>
        /// Database area indicator, read from database_area_ind.
        /// </summary>
        private bool _isDatabaseArea;
        [DbColumn("database_area_ind", DbType = typeof(string))]
        public bool IsDatabaseArea
        {
            get => _isDatabaseArea;
            set => SetValue(ref _isDatabaseArea, value);
        }

        /// <summary>
        /// Miscellaneous area indicator. It is distinct from IsMiscAction, which marks the kind of
        /// action rather than the area.
        /// </summary>
        private bool _isMiscellaneousArea;
        [DbColumn("miscellaneous_area_ind", DbType = typeof(string))]
        public bool IsMiscellaneousArea
        {
            get => _isMiscellaneousArea;
            set => SetValue(ref _isMiscellaneousArea, value);
        }

        /// <summary>
        /// Activity area indicator, read from activity_area_ind.
        /// </summary>
        private bool _isActivityArea;
        [DbColumn("activity_area_ind", DbType = typeof(string))]
        public bool IsActivityArea
        {
            get => _isActivityArea;
            set => SetValue(ref _isActivityArea, value);
        }

        /// <summary>
        /// Address area indicator, read from address_area_ind.
        /// </summary>
        private bool _isAddressArea;
        [DbColumn("address_area_ind", DbType = typeof(string))]
        public bool IsAddressArea
        {
            get => _isAddressArea;
            set => SetValue(ref _isAddressArea, value);
        }

        /// <summary>
        /// Financial area indicator, read from financial_area_ind.
        /// </summary>
        private bool _isFinancialArea;
        [DbColumn("financial_area_ind", DbType = typeof(string))]
        public bool IsFinancialArea
        {
            get => _isFinancialArea;
            set => SetValue(ref _isFinancialArea, value);
        }

        /// <summary>
        /// Security area indicator, read from security_area_ind.
        /// </summary>
        private bool _isSecurityArea;
        [DbColumn("security_area_ind", DbType = typeof(string))]
        public bool IsSecurityArea
        {
            get => _isSecurityArea;
            set => SetValue(ref _isSecurityArea, value);
        }

        /// <summary>
        /// Preferences area indicator, read from preferences_area_ind.
        /// </summary>
        private bool _isPreferencesArea;
        [DbColumn("preferences_area_ind", DbType = typeof(string))]
        public bool IsPreferencesArea
        {
            get => _isPreferencesArea;
            set => SetValue(ref _isPreferencesArea, value);
        }

        /// <summary>
        /// Lists area indicator and the last flag. A new area needs a property here plus its own
        /// column mapping.
        /// </summary>
        private bool _isListsArea;
        [DbColumn("lists_area_ind", DbType = typeof(string))]
        public bool IsListsArea
        {
            get => _isListsArea;
            set => SetValue(ref _isListsArea, value);
        }

        #endregion Properties
    }
}
