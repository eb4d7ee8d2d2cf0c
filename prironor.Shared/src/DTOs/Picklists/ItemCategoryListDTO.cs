/*
 * Describes one item category that belongs to a workspace type. It is listed by
 * sp_LST_GetItemCategories with a pvWorkspace_Type_Id argument and updated through
 * sp_LST_ModifyItemCategory, with CachableCollection(false). Each row holds its key, the workspace
 * type id, a name, the workspace name and a sort order. GridColumnSort ranks WorkspaceName 1,
 * SortOrder 2 and ItemCategoryName 3. ISystemListRecordDto shows ItemCategoryName and stores
 * ItemCategoryId.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.ItemCategoryListDto</para>
	/// <para>• Class used to set properties for ItemCategoryListDto objects.</para>
	/// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetItemCategories", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_LST_ModifyItemCategory")]
    [CachableCollection(false)]
    public class ItemCategoryListDto : DtoBase, ISystemListRecordDto
    {
        #region Constructors (1)

        public ItemCategoryListDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _itemCategoryId;
        [DbColumn("id", IsKey = true)]
        public int ItemCategoryId
        {
            get => _itemCategoryId;
			set => SetValue(ref _itemCategoryId, value);
        }
	
        private int _workspaceTypeId;
        /// <summary>
        /// WorkspaceTypeId is the stored column that ties the row to a workspace type;
        /// WorkspaceName beside it carries IgnoreOnUpdate = true.
        /// </summary>
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
			set => SetValue(ref _workspaceTypeId, value);
        }
	
        private string _itemCategoryName;
        /// <summary>
        /// RequiredProperty labels this Category Name while the grid header reads Name;
        /// MaxLength(25) caps its length.
        /// </summary>
        [RequiredProperty("Category Name")]
        [DbColumn("category_name")]
        [DisplayName("Name")]
        [MaxLength(25)]
        [GridColumnSort(3)]
        [GridColumnWidth(150)]
        public string ItemCategoryName
        {
            get => _itemCategoryName;
			set => SetValue(ref _itemCategoryName, value);
        }
	
        private string _workspaceName;
        [DbColumn("workspace_name", IgnoreOnUpdate = true)]
        [DisplayName("Available To")]
        [GridColumnSort(1)]
        [GridColumnWidth(150)]
        public string WorkspaceName
        {
            get => _workspaceName;
			set => SetValue(ref _workspaceName, value);
        }
	
        private int _sortOrder;
        [RequiredProperty("Sort Order")]
        [DbColumn("sort_order", 0)]
        [DisplayName("Sort")]
        [GridColumnSort(2)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.InBoundsSelectIntWithHeader)]
        public int SortOrder
        {
            get => _sortOrder;
			set => SetValue(ref _sortOrder, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => ItemCategoryName;
            set => ItemCategoryName = value;
        }

        public int DataValueProperty
        {
            get => ItemCategoryId;
            set => ItemCategoryId = value;
        }

        /// <summary>
        /// Auto-property with no column behind it, since the class has no default flag; it starts
        /// false.
        /// </summary>
        public bool IsDefaultProperty
        {
            get;
            set;
        }

        #endregion
    }
}
