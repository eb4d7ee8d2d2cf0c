using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// One workspace tab as a user has arranged it: its order and whether it shows. A user with no row
    /// of their own sees the tab's default.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetUserTabs", "pvUser_Sec_Id", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyUserTab")]
    [CachableCollection(false)]
    public class UserTabDto : DtoBase
    {
        #region Properties

        private int _userTabId;
        /// <summary>
        /// 0 while the user has no row of their own for this tab.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int UserTabId
        {
            get => _userTabId;
            set => SetValue(ref _userTabId, value);
        }

        private int _userSecId;
        [DbColumn("user_sec_id")]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        private int _workspaceTabId;
        [DbColumn("workspace_tab_id")]
        public int WorkspaceTabId
        {
            get => _workspaceTabId;
            set => SetValue(ref _workspaceTabId, value);
        }

        private int _appTypeId;
        [DbColumn("app_type_id", IgnoreOnUpdate = true)]
        public int AppTypeId
        {
            get => _appTypeId;
            set => SetValue(ref _appTypeId, value);
        }

        private string _tabName;
        [DbColumn("tab_name", IgnoreOnUpdate = true)]
        [DisplayName("Tab")]
        public string TabName
        {
            get => _tabName;
            set => SetValue(ref _tabName, value);
        }

        private bool _isHideable;
        /// <summary>
        /// A tab that cannot be hidden stays visible whatever the user picks.
        /// </summary>
        [DbColumn("hideable_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        public bool IsHideable
        {
            get => _isHideable;
            set => SetValue(ref _isHideable, value);
        }

        private bool _isVisibleDefault;
        [DbColumn("default_visible_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        public bool IsVisibleDefault
        {
            get => _isVisibleDefault;
            set => SetValue(ref _isVisibleDefault, value);
        }

        private string _userVisibleInd;
        /// <summary>
        /// Y or N from the user's own row; null when there is none.
        /// </summary>
        [DbColumn("user_visible_ind", IgnoreOnUpdate = true)]
        public string UserVisibleInd
        {
            get => _userVisibleInd;
            set => SetValue(ref _userVisibleInd, value);
        }

        private bool _isVisibleEdit;
        [DbColumn("visible_ind", DbType = typeof(string))]
        [DisplayName("Visible")]
        public bool IsVisibleEdit
        {
            get => _isVisibleEdit;
            set => SetValue(ref _isVisibleEdit, value);
        }

        private int _sortOrderEdit;
        [DbColumn("sort_order")]
        public int SortOrderEdit
        {
            get => _sortOrderEdit;
            set => SetValue(ref _sortOrderEdit, value);
        }

        #endregion Properties
    }
}
