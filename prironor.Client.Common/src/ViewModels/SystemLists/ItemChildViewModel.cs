/*
 * Edits one item whose category choices depend on the chosen workspace type. SetupLists loads
 * every category into a private master list and the workspace types into the bound list, then
 * preselects the record's workspace type. That selection triggers RefreshAvailableCategories,
 * which filters the master list to the categories of that workspace type and reselects the
 * record's category. Choosing values in the UI writes the workspace type id and the category id
 * and name back into RecordToEdit. IsModifyAvailabilityEnabled follows the isNew flag passed to
 * SetupRecord.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class ItemChildViewModel : MtSystemListChildViewModel<ItemListDto>
    {
        private bool _isModifyAvailabilityEnabled;
        private BindingList<ItemCategoryApplyToDto> _workspaceTypes;
        private ItemCategoryApplyToDto _selectedWorkspaceType;
        /// <summary>
        /// The full category list is kept unbound. CategoryList is rebuilt from it whenever the
        /// workspace type selection changes.
        /// </summary>
        private BindingList<ItemCategoryListDto> _masterCategoryList;
        private BindingList<ItemCategoryListDto> _categoryList;
        private ItemCategoryListDto _selectedCategory;

        public ItemChildViewModel(VmServicePkg svcPkg)
            : base(svcPkg)
        {
        }

        #region UI Bound Properties

        public bool IsModifyAvailabilityEnabled { get => _isModifyAvailabilityEnabled; set => SetValue(ref _isModifyAvailabilityEnabled, value); }

        public BindingList<ItemCategoryApplyToDto> WorkspaceTypes { get => _workspaceTypes; set => SetValue(ref _workspaceTypes, value); }
        public ItemCategoryApplyToDto SelectedWorkspaceType
        {
            get => _selectedWorkspaceType;
            set
            {
                if (!SetValue(ref _selectedWorkspaceType, value))
                {
                    return;
                }

                // The new id is written before the refresh below, so the category filter uses the
                // type just chosen.
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.WorkspaceTypeId = value.DataValueProperty;
                }

                // The refresh runs on every change of selection, including a change to null and
                // changes made during initialization. CategoryList is rebuilt for RecordToEdit's
                // current WorkspaceTypeId.
                RefreshAvailableCategories();
            }
        }

        public BindingList<ItemCategoryListDto> CategoryList { get => _categoryList; set => SetValue(ref _categoryList, value); }
        public ItemCategoryListDto SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if (!SetValue(ref _selectedCategory, value))
                {
                    return;
                }

                if (!IsInitializing && value != null)
                {
                    RecordToEdit.ItemCategoryId = value.DataValueProperty;
                    RecordToEdit.ItemCategoryName = value.DisplayValueProperty;
                }
            }
        }

        #endregion UI Bound Properties

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {

            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            var isValid = CheckForDuplicate(true);

            if (!isValid)
            {
                return false;
            }

            var result = DataSvc.Update(RecordToEdit);

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }

        protected override void Reset()
        {
            // The category is cleared first. Clearing the workspace type then reruns the refresh
            // if the selection changed, which rebuilds CategoryList and may select a category
            // again from the record's ItemCategoryId.
            SelectedCategory = null;
            SelectedWorkspaceType = null;
        }

        protected override void SetupRecord(bool isNew)
        {
            IsModifyAvailabilityEnabled = isNew;
        }

        protected override IResult SetupLists()
        {
            try
            {
                // These are loaded before the workspace types because the selection made in
                // SetListSelections triggers RefreshAvailableCategories, which filters this master
                // list.
                _masterCategoryList = DataSvc.GetCollection<ItemCategoryListDto>(-1);
                WorkspaceTypes = DataSvc.GetCollection<ItemCategoryApplyToDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            SetListSelections();

            return new Ok();
        }

        protected override void SetListSelections()
        {
            if (RecordToEdit != null)
            {
                SelectedWorkspaceType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.WorkspaceTypeId, WorkspaceTypes);
            }
        }

        private void RefreshAvailableCategories ()
        {
            if (RecordToEdit == null)
            {
                CategoryList = new BindingList<ItemCategoryListDto>();
                return;
            }

            // For example, master categories with WorkspaceTypeId 1, 1 and 2 and a record whose
            // WorkspaceTypeId is 1 give a CategoryList of two entries. A record type that matches
            // no category gives an empty list.
            CategoryList = new BindingList<ItemCategoryListDto>(_masterCategoryList
                .Where(p => p.WorkspaceTypeId == RecordToEdit.WorkspaceTypeId)
                .ToList());

            // The record's ItemCategoryId is looked up only among the filtered entries, not the
            // master list.
            SelectedCategory = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ItemCategoryId, CategoryList);
        }
        #endregion Methods
    }
}
