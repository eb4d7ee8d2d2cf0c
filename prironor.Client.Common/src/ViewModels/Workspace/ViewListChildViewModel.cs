/*
 * Edits one saved view of a workspace: its optional saved query and its list of columns. The
 * columns themselves are edited in the ViewColumnsView and ViewPreviewView dialogs, which receive
 * the same ViewDto. SaveChanges writes the view first and then each added, changed, reordered or
 * deleted column. A column list is loaded lazily per record and reloaded after a save that touched
 * columns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Notifications;
using prironor.Mvvm.Messenging;


namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ViewListChildViewModel : MtSystemListChildViewModel<ViewDto>
    {
        #region Fields

        /// <summary>
        /// Taken from the dialog data. It stamps every saved view and filters the saved queries
        /// offered.
        /// </summary>
        private readonly WorkspaceTypeEnum _workspaceType;
        private BindingList<SavedQueryDto> _savedQueryList;
        private SavedQueryDto _selectedSavedQuery;

        #endregion

        #region Constructors

        public ViewListChildViewModel(VmServicePkg svcPkg, ViewDataViewMaintDto viewData) : base(svcPkg)
        {
            _workspaceType = viewData.WorkspaceType;
        }

        #endregion

        #region MVVM Properties

        public BindingList<SavedQueryDto> SavedQueryList
        {
            get { return _savedQueryList; }
            set { SetValue(ref _savedQueryList, value); }
        }

        public SavedQueryDto SelectedSavedQuery
        {
            get { return _selectedSavedQuery; }
            set {
                if (!SetValue(ref _selectedSavedQuery, value))
                {
                    return;
                }

                // Only copies the query when a record is loaded. Picking the "(None)" entry stores
                // QueryId 0.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.QueryId = _selectedSavedQuery.QueryId;
                    RecordToEdit.QueryName = _selectedSavedQuery.QueryName;
                }
            }   
        }

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            // The handler is attached before the lists load, so it is registered even when
            // SetupLists returns an error.
            OnRecordToEditChanged += (sender, e) => RecordToEditChanged();
            var rslt = SetupLists();
            if (rslt.IsError)
            {
                return rslt;
            }

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // The workspace type is stamped again before the update.
            RecordToEdit.WorkspaceTypeId = (int) _workspaceType;
            var rslt = DataSvc.Update(RecordToEdit);
 
            //Just get out if update insert fails.
            if (!rslt.IsError)
            {
                rslt = FindAndRemoveOldDefault();
            }

            if (rslt.IsError)
            {
                ExceptionSvc.HandleErrorResult(rslt);
                return false;
            }

            // ViewId is read after the view's update. Columns still holding ViewId 0 are given
            // this value.
            var viewId = RecordToEdit.ViewId;
            var isColumnListChanged = false;
            
            var changedItems = RecordToEdit.ColumnList.Where(p => p.IsDirty || p.IsColumnOrderChanged || p.IsDeleted);

            foreach (var item in changedItems)
            {
                // A reorder alone is turned into a dirty mark and the reorder flag is cleared.
                // That way it is saved through the same Update call as other edits.
                if (item.IsColumnOrderChanged)
                {
                    item.SetDirty();
                    item.IsColumnOrderChanged = false;
                }
                if (item.ViewId == 0)
                {
                    item.ViewId = viewId;
                }

                if (item.IsDeleted)
                {
                    // Deleted columns are removed and all others are updated. A column error is
                    // reported but does not stop the loop, and SaveChanges still returns true.
                    rslt = DataSvc.Delete(item);
                }
                else
                {
                    rslt = DataSvc.Update(item);
                }

                isColumnListChanged = true;
                if (rslt.IsError)
                {
                    ExceptionSvc.HandleErrorResult(rslt);
                }
            }

            IsEditMode = false;
            if (isColumnListChanged)
            {
                // SetupColumnList only loads when the list is null, so clear it first to reload the
                // saved columns.
                RecordToEdit.ColumnList = null;
                SetupColumnList();
            }

            NotifySaveComplete();
            return true;
        }
   
        /// <summary>
        /// Hands the current record to the column dialog. If any column then shows an edit, reorder
        /// or delete, the view itself is marked dirty.
        /// </summary>
        public void OpenColumnList()
        {
            var dataParm = new ViewDataTDto<ViewDto>(RecordToEdit);
            ViewSvc.OpenDialogWithParm("ViewColumnsView", dataParm, ParentForm);
            
            if (RecordToEdit.ColumnList.FirstOrDefault(p => p.IsDirty || p.IsColumnOrderChanged || p.IsDeleted) != null)
            {
                RecordToEdit.SetDirty();
            }
        }

        public void OpenPreview()
        {
            // A null or empty list shows a message instead of opening the preview.
            if (RecordToEdit.ColumnList == null || !RecordToEdit.ColumnList.Any())
            {
                Messenger.Default.Send(new NotificationOkMessage("No fields have been added to the column list yet. Nothing to preview."));
            }
            else
            {
                var dataParm = new ViewDataTDto<ViewDto>(RecordToEdit);
                ViewSvc.OpenDialogWithParm("ViewPreviewView", dataParm, ParentForm);

                // Unlike OpenColumnList, this check does not look at deleted columns.
                if (RecordToEdit.ColumnList.FirstOrDefault(p => p.IsDirty || p.IsColumnOrderChanged) != null)
                {
                    RecordToEdit.SetDirty();
                }
            }
        }

        #endregion

        #region Non-Public Methods

        protected override IResult SetupLists()
        {
            try
            {
                SavedQueryList = DataSvc.GetCollection<SavedQueryDto>((int) _workspaceType);
                // A "(None)" entry with id 0 is inserted first, so a view with no query still
                // matches an item.
                DropDownSvc.AddListItem(SavedQueryList, "(None)", 0, true, DropdownListPosition.First);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            SelectedSavedQuery = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.QueryId, SavedQueryList);
        }

        /// <summary>
        /// The column list is loaded before the null check, which is harmless because
        /// SetupColumnList checks for null itself. The workspace type stamp is followed by
        /// SetClean.
        /// </summary>
        protected override void SetupRecord(bool isNew)
        {
            SetupColumnList();
            if (RecordToEdit == null)
            {
                return;
            }

            RecordToEdit.WorkspaceTypeId = (int) _workspaceType;
            RecordToEdit?.SetClean();
        }

        private void SetupColumnList()
        {
            if (RecordToEdit == null)
            {
                return;
            }

            // The list loads only when it is null. A record not yet linked to the database gets an
            // empty list instead of a query.
            if (RecordToEdit.ColumnList == null)
            {
                if (RecordToEdit.IsLinkedToDatabase)
                {
                    RecordToEdit.ColumnList = DataSvc.GetCollection<ViewColumnDataDto>(RecordToEdit.ViewId);
                }
                else
                {
                    RecordToEdit.ColumnList = new BindingList<ViewColumnDataDto>();
                }
            }
        }

        #endregion
    }
}
