/*
 * Keeps the detail side of a list-maintenance screen in step with a parent view model of the same
 * record type. Once SetParentViewModelReference links a parent, that parent's row-selected events
 * show a record read-only. Its edit-requested events switch to edit mode after taking a
 * deep-cloned snapshot of the record. CancelChanges maps that snapshot back over the edited
 * object. Derived classes implement SaveChanges and raise the save events through NotifySaveReady
 * and NotifySaveComplete, and the events declared here let listeners follow record, edit-mode,
 * save and cancel changes.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using System;
using System.ComponentModel;

namespace prironor.Shared.Base {

    public abstract class MtListMaintChildViewModel<T> : MtViewModelBase, IListMaintChildViewModel<T> where T : class, IDto, new() {

        #region Private Fields
        protected bool IsNewRecord;
        private BindingList<T> _recordList;
        protected T OriginalRecordToEdit;
        private T _recordToEdit;
        private bool _isEditMode;
        protected IListMaintParentViewModel<T> ParentViewModel;
        #endregion

        #region Constructor
        protected MtListMaintChildViewModel(VmServicePkg svcPkg) : base(svcPkg) {
        }
        #endregion

        #region Public Properties
        public BindingList<T> RecordList {
            get {
                return _recordList;
            }
            set {
                SetValue(ref _recordList, value);
            }
        }

        public T RecordToEdit {
            get {
                return _recordToEdit;
            }
            set {
                if (SetValue(ref _recordToEdit, value)) {
                    OnRecordToEditChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool IsEditMode {
            get {
                return _isEditMode;
            }
            set {
                if (SetValue(ref _isEditMode, value)) {
                    OnChildRecordEditModeChanged?.Invoke(this, new ListMaintEditModeChangedEventArgs(value));
                }
            }
        }

        /// <summary>
        /// Each read runs the validation of the child controls under ParentControl again and
        /// returns whether all of them passed.
        /// </summary>
        public bool IsSaveAllowed {
            get {
                return ParentControl.ValidateChildren();
            }
        }
        #endregion

        #region Public Events
        public event EventHandler OnRecordToEditChanged;
        public event EventHandler<ListMaintEditModeChangedEventArgs> OnChildRecordEditModeChanged;
        public event EventHandler OnChildRecordSaved;
        public event EventHandler OnChildRecordSaveReady;
        public event EventHandler<ListMaintCancelEventArgs> OnChildRecordCanceled;
        #endregion

        #region Event Handlers
        protected void ParentViewModel_OnEditRequested(object sender, ListMaintEditEventArgs<T> e) {
            RecordList = e.RecordList;
            RecordToEdit = e.RecordToEdit;
            IsNewRecord = e.IsNewRecord;
            // The snapshot is a deep copy, so edits made through bindings to RecordToEdit leave it
            // untouched until CancelChanges copies it back.
            OriginalRecordToEdit = Mapper.DeepClone(RecordToEdit);
            if (!IsEditMode) {
                IsEditMode = true;
            }
        }

        protected void ParentViewModel_OnRowSelected(object sender, RowSelectedEventArgs e) {
            T didBefore = (T)e.SelectedRecord;
            // A missing selection is replaced by a blank record so bound controls clear; if the
            // parameterless constructor of T throws, the record stays null.
            if (didBefore == null) {
                try {
                    didBefore = new T();
                } catch {
                    didBefore = null;
                }
            }

            // Clearing first makes the next assignment differ from the stored value, so SetValue
            // reports a change and OnRecordToEditChanged fires even when the same record is
            // selected again.
            if (RecordToEdit == didBefore) {
                RecordToEdit = null;
            }

            RecordToEdit = didBefore;

            RecordList = (BindingList<T>)e.RecordList;
            // Selecting a row always leaves edit mode.
            if (IsEditMode) {
                IsEditMode = false;
            }
        }
        #endregion

        #region Public Functions
        public IDto GetActiveRecord() {
            IDto dto = RecordToEdit;
            return dto ?? null;
        }

        public abstract bool SaveChanges();
        #endregion

        #region Protected Functions
        /// <summary>
        /// Both notifications pass null event args, so handlers must not read them.
        /// </summary>
        protected void NotifySaveComplete() {
            OnChildRecordSaved?.Invoke(this, null);
        }

        protected void NotifySaveReady() {
            OnChildRecordSaveReady?.Invoke(this, null);
        }

        /// <summary>
        /// A null parent is ignored. Each call adds another subscription to the parent's events and
        /// none are removed, so two calls with one parent make each handler run twice.
        /// </summary>
        public void SetParentViewModelReference(IListMaintParentViewModel<T> parentViewModel) {
            if (parentViewModel != null) {
                IListMaintParentViewModel<T> parent = parentViewModel;
                ParentViewModel = parent;
                ParentViewModel.OnEditRequested += ParentViewModel_OnEditRequested;
                ParentViewModel.OnRowSelected += ParentViewModel_OnRowSelected;
            }
        }

        protected virtual IResult SetupLists() {
            return new Ok();
        }

        protected virtual void SetListSelections() {
            //required for lists with mapped props
        }
        #endregion

        #region Public Virtual Functions
        public virtual void CancelChanges() {
            // Reset runs before the restore and SetListSelections after it, so list selections are
            // rebuilt from the restored values.
            Reset();
            // Map().Over copies the snapshot's values onto the existing RecordToEdit object
            // instead of replacing it, so the same instance held in RecordList is restored in
            // place.
            OriginalRecordToEdit.Map().Over(RecordToEdit);
            SetListSelections();
            IsEditMode = false;
            // IsNewRecord lets listeners tell whether the abandoned edit was a new record.
            OnChildRecordCanceled?.Invoke(this, new ListMaintCancelEventArgs(IsNewRecord));
        }

        protected virtual void Reset() {
        }
        #endregion
    }
}
