/*
 * Edits one item category record and lets the user pick the workspace type the category applies
 * to. SetupLists loads the workspace type choices and preselects the one matching the record's
 * WorkspaceTypeId. After that, choosing a type copies its data value and display value into
 * RecordToEdit. SaveChanges writes the record without clearing any defaults.
 */
using System;
using System.ComponentModel;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class ItemCategoryChildViewModel : MtSystemListChildViewModel<ItemCategoryListDto>
    {
        private BindingList<ItemCategoryApplyToDto> _workspaceTypes;
        private ItemCategoryApplyToDto _selectedWorkspaceType;

        public ItemCategoryChildViewModel(VmServicePkg svcPkg)
            : base(svcPkg)
        {
        }

        #region UI Bound Properties

        public BindingList<ItemCategoryApplyToDto> WorkspaceTypes { get => _workspaceTypes; set => SetValue(ref _workspaceTypes, value); }

        public ItemCategoryApplyToDto SelectedWorkspaceType
        {
            get => _selectedWorkspaceType;
            set
            {
                // When SetValue returns false, the setter stops and RecordToEdit is left
                // untouched.
                if (!SetValue(ref _selectedWorkspaceType, value))
                {
                    return;
                }

                // During initialization the selection is derived from the record, so writing it
                // back is skipped. A null value clears only the selection.
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.WorkspaceTypeId = value.DataValueProperty;
                    RecordToEdit.WorkspaceName = value.DisplayValueProperty;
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

            // A failed update goes to ExceptionSvc and keeps edit mode on.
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
            // Only the drop-down selection is cleared. The record keeps its WorkspaceTypeId and
            // WorkspaceName.
            SelectedWorkspaceType = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                // Any exception while loading becomes a DbError, and in that case no selection is
                // attempted.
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
            // With no record to edit there is nothing to match, so the current selection stays as
            // it was.
            if (RecordToEdit != null)
            {
                SelectedWorkspaceType =
                    DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.WorkspaceTypeId, WorkspaceTypes);
            }

        }

        #endregion Methods
    }
}
