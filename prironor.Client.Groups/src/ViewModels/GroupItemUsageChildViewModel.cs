/*
 * Edits one group item-usage record, where the item dropdown only offers items from the chosen
 * category. SetupLists loads every category and every item once, and choosing a category filters
 * the full item list in memory into ItemList. Each time the record changes, RecordToEditChanged
 * runs. It clears both selections, then either stamps defaults on a new record or matches the
 * dropdowns to the stored ids. It then marks the record clean. SaveChanges copies the chosen
 * category and item into the record and hands it to the parent through NotifySaveReady.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    [Export]
    public class GroupItemUsageChildViewModel : MtListMaintChildViewModel<GroupItemUsageDto>
    {
        #region "Fields"

        /// <summary>
        /// Read once in OnInitialize from a preference; when true, new records get today in both
        /// DateValue1 and DateValue2, otherwise both stay null.
        /// </summary>
        private bool _defaultNewItemDatesToToday;
        private BindingList<ItemCategoryListDto> _categoryList;
        private ItemCategoryListDto _selectedCategory;
        /// <summary>
        /// Items across all categories, loaded once in SetupLists; ItemList is rebuilt from it on
        /// each category change without another database call.
        /// </summary>
        private BindingList<ItemListDto> _allItems;
        private BindingList<ItemListDto> _itemList;
        private ItemListDto _selectedItem;
        /// <summary>
        /// True only while LoadItemsForCategory replaces ItemList; the SelectedItem setter checks
        /// it so an assignment during that swap leaves the record's item alone.
        /// </summary>
        private bool _isItemsListLoading;
        #endregion

        #region "Constructors"

        public GroupItemUsageChildViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer groupData) : base(svcPkg)
        {
            GroupData = groupData as GroupDataContainer;
        }

        #endregion

        #region "Properties"

        private GroupDataContainer GroupData { get; }

        public BindingList<ItemCategoryListDto> CategoryList
        {
            get => _categoryList;
            set => SetValue(ref _categoryList, value, false);
        }

        public ItemCategoryListDto SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                // An unchanged selection stops here, so reselecting the same category neither
                // rewrites the record nor reloads items.
                if (!SetValue(ref _selectedCategory, value, false))
                    return;

                // Before initialization completes the record is untouched and ItemList stays as
                // the empty list from SetupLists.
                if (!IsInitComplete) 
                    return;

                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.CategoryId = value.ItemCategoryId;
                    RecordToEdit.CategoryName = value.ItemCategoryName;
                    LoadItemsForCategory(_selectedCategory.ItemCategoryId);
                }
            }
        }

        public BindingList<ItemListDto> ItemList
        {
            get => _itemList;
            set => SetValue(ref _itemList, value, false);
        }


        public ItemListDto SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The SetValue result is ignored, so even an unchanged item is written back to the
                // record below.
                SetValue(ref _selectedItem, value, false);

                // Cannot set the itemname unless we _ARE NOT_ reloading the items for the category
                if (!_isItemsListLoading && value != null)
                {
                    RecordToEdit.ItemId = value.ItemId;
                    RecordToEdit.ItemName = value.ItemName;
                }
            }
        }

        #endregion

        #region "Methods"

        protected override IResult OnInitialize(params object[] args)
        {
            var rslt = SetupLists();
            if (rslt.IsError)
                return rslt;

            // Every record change goes through RecordToEditChanged, which clears the selections
            // before setting new ones.
            OnRecordToEditChanged += (s, e) => { RecordToEditChanged();};

            // Set preference for whether we default new record activity dates to today.
            _defaultNewItemDatesToToday = DataSvc.GetPreference(Preference.DefaultNewItemDatesToToday).BoolValueDisplay;
            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
                return false;

            // Both selections are dereferenced here, so each must be non-null once IsSaveAllowed
            // passes.
            RecordToEdit.CategoryId = SelectedCategory.ItemCategoryId;
            RecordToEdit.CategoryName = SelectedCategory.ItemCategoryName;
            RecordToEdit.ItemId = SelectedItem.ItemId;
            RecordToEdit.ItemName = SelectedItem.ItemName;

            IsEditMode = false;
            NotifySaveReady();

            return true;
        }

        protected override void Reset()
        {
            // Assigning null changes neither the record nor ItemList, since both setters act only
            // on non-null values.
            SelectedCategory = null;
            SelectedItem = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                // Both collections are fetched with argument 2, the group workspace type; items are
                // filtered in memory per category afterward.
                CategoryList = DataSvc.GetCollection<ItemCategoryListDto>(2);
                _allItems = DataSvc.GetCollection<ItemListDto>(2);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            ItemList = new BindingList<ItemListDto>();
            return new Ok();
        }

        protected override void SetListSelections()
        {
            // Category must be selected first because its setter filters ItemList, and the next
            // line searches that filtered list; a record with category 5 gets ItemList narrowed to
            // category 5 items before its ItemId is matched.
            SelectedCategory = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CategoryId, CategoryList);
            SelectedItem = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ItemId, ItemList);
        }

        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null)
                return;

            // New means unlinked with GroupId 0; such records get stamped dates and keep the null
            // selections from Reset, while other records have their dropdowns matched to stored
            // ids.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.GroupId == 0)
            {
                RecordToEdit.UpdatedDate = DateTime.Now;
                RecordToEdit.DateValue1 = _defaultNewItemDatesToToday ? DateTime.Today : null;
                RecordToEdit.DateValue2 = _defaultNewItemDatesToToday ? DateTime.Today : null; 
            }
            else
            {
                SetListSelections();
            }

            // Marking clean after defaults and selections are applied keeps them from counting as
            // user changes.
            RecordToEdit.SetClean();
        }

        private void LoadItemsForCategory(int categoryId)
        {
            var itemsForCategory = _allItems.Where(p => p.ItemCategoryId == categoryId).ToList();
            _isItemsListLoading = true;
            ItemList = new BindingList<ItemListDto>(itemsForCategory);
            _isItemsListLoading = false;
        }

        #endregion
    }
}
