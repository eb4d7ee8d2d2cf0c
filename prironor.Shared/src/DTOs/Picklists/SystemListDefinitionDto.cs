using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// One node of the system-list tree: a category (ListId equals ParentListId) or a list under one.
    /// ListId is a SystemListEnum value.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetSystemListDefinitions", "pvApplication_Id")]
    [CachableCollection(true)]
    public class SystemListDefinitionDto : DtoBase
    {
        #region Properties

        private int _listId;
        [DbColumn("id", IsKey = true)]
        public int ListId
        {
            get => _listId;
            set => SetValue(ref _listId, value);
        }

        private int _parentListId;
        /// <summary>
        /// The category the list hangs under; a category points to itself.
        /// </summary>
        [DbColumn("parent_list_id")]
        public int ParentListId
        {
            get => _parentListId;
            set => SetValue(ref _parentListId, value);
        }

        private string _displayName;
        [DbColumn("display_name")]
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        private bool _isCategory;
        [DbColumn("category_ind", DbType = typeof(string))]
        public bool IsCategory
        {
            get => _isCategory;
            set => SetValue(ref _isCategory, value);
        }

        private int _sortOrder;
        [DbColumn("sort_order")]
        public int SortOrder
        {
            get => _sortOrder;
            set => SetValue(ref _sortOrder, value);
        }

        #endregion Properties
    }
}
