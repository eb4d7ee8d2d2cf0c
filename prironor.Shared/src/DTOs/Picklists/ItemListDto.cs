/*
 * Holds one item row: id key, optional comment, category id and name, workspace type id, item
 * name, sort position and active flag. The fetch procedure named on the class takes the parameter
 * name pvWorkspace_Type_Id, and a separate procedure modifies a row. DbColumn attributes map each
 * property to a column, and two of them are flagged IgnoreOnUpdate. ItemName and ItemId serve as
 * the display text and value for ISystemListRecordDto.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// The fetch procedure is declared with exactly one parameter name, passed as an array.
    /// </summary>
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetItems", new[] { "pvWorkspace_Type_Id" })]
    [StoredProcedureUpdate("sp_LST_ModifyItem")]
    public class ItemListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _itemId;
        private string _itemComment;
        private int _itemCategoryId;
        private int _workspaceTypeId;
        private string _itemName;
        private string _itemCategoryName;
        private int _sortOrder;
        private bool _isActive;

        #endregion


        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(ItemId))]
        public int ItemId
        {
            get { return _itemId; }
            set { SetValue(ref _itemId, value, nameof(ItemId)); }
        }


        // The only mapping in this class with EmptyStringIsNull set, so an empty comment and a
        // null one are treated alike by that mapping; capped at 100 characters.
        [DbColumn("item_comment", EmptyStringIsNull = true, PropertyName = nameof(ItemComment))]
        [MaxLength(100)]
        public string ItemComment
        {
            get { return _itemComment; }
            set { SetValue(ref _itemComment, value, nameof(ItemComment)); }
        }


        // RequiredProperty sits on an int here, and the field is 0 until a value is set.
        [DbColumn("item_category_id", PropertyName = nameof(ItemCategoryId))]
        [RequiredProperty("Category", false)]
        public int ItemCategoryId
        {
            get { return _itemCategoryId; }
            set { SetValue(ref _itemCategoryId, value, nameof(ItemCategoryId)); }
        }


        // Flagged IgnoreOnUpdate and Browsable(false), so it is read with the row, left out of
        // updates by that flag, and hidden from property browsing.
        [DbColumn("workspace_type_id", IgnoreOnUpdate = true, PropertyName = nameof(WorkspaceTypeId))]
        [System.ComponentModel.Browsable(false)]
        public int WorkspaceTypeId
        {
            get { return _workspaceTypeId; }
            set { SetValue(ref _workspaceTypeId, value, nameof(WorkspaceTypeId)); }
        }


        // GridColumnSort ranks this column 2, after SortOrder's rank 1, both with sortAscending
        // false.
        [DbColumn("item_name", PropertyName = nameof(ItemName))]
        [DisplayName("Name")]
        [RequiredProperty("Item Name", false)]
        [GridColumnWidth(150)]
        [GridColumnSort(sortOrder: 2, sortAscending: false)]
        [MaxLength(25)]
        public string ItemName
        {
            get { return _itemName; }
            set { SetValue(ref _itemName, value, nameof(ItemName)); }
        }


        // Flagged IgnoreOnUpdate, while ItemCategoryId, which carries the category key, is not.
        [DbColumn("item_category_name", IgnoreOnUpdate = true, PropertyName = nameof(ItemCategoryName))]
        [DisplayName("Category")]
        [GridColumnWidth(150)]
        public string ItemCategoryName
        {
            get { return _itemCategoryName; }
            set { SetValue(ref _itemCategoryName, value, nameof(ItemCategoryName)); }
        }


        // This DbColumn takes an extra positional 0 after the column name; the value is edited as
        // a numeric up-down and ranked first in the grid sort.
        [DbColumn("sort_order", 0, PropertyName = nameof(SortOrder))]
        [DisplayName("Sort")]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_NumericUpDown)]
        [RequiredProperty("Sort Order", false)]
        public int SortOrder
        {
            get { return _sortOrder; }
            set { SetValue(ref _sortOrder, value, nameof(SortOrder)); }
        }


        [DbColumn("active_ind", DbType = typeof(string), PropertyName = nameof(IsActive), DefaultValue = true)]
        [DisplayName("Active")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value, nameof(IsActive)); }
        }

        #endregion

        #region ISystemListRecordDto

        // DisplayValueProperty and DataValueProperty alias ItemName and ItemId, so writes through
        // them reach those properties' SetValue calls.
        public string DisplayValueProperty
        {
            get { return ItemName; }
            set { ItemName = value; }
        }

        public int DataValueProperty
        {
            get { return ItemId; }
            set { ItemId = value; }
        }

        // Unmapped auto-property, independent of IsActive and of any column.
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
