/*
 * Holds a BindingList of records for a list-maintenance screen, tracks a single SelectedRecord and
 * a multi-row SelectedRecords, and turns add, copy, edit, move and delete commands into list
 * changes plus events for the view. Editing is handed off: AddRecord, CopyRecord and EditRecord
 * raise OnEditRequested. A child view model wired by SetChildViewModelReference reports back
 * through saved, save-ready and canceled events, whose handlers call overridable hooks and then
 * set IsAvailable to true. The view supplies the multi-row selection through ListSelectionChanged,
 * and DeleteRecord works on that selection. SaveCompleted, SaveReady, GetRecordCopy, MergeRecords
 * and OpenListSettings throw until a subclass overrides them.
 */
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace prironor.Shared.Base
{
    /// <summary>
    /// T must be a reference-type DTO with a parameterless constructor, so GetNewRecord can default
    /// to new T() and ListSelectionChanged can cast with as.
    /// </summary>
    public abstract class MtListMaintParentViewModel<T> : MtViewModelBase, IListMaintParentViewModel<T>, IListMaintParentBaseViewModel
    where T : class, IDto, new()
    {
        public event EventHandler<ListMaintEditEventArgs<T>> OnEditRequested;
        public event EventHandler<RowSelectedEventArgs> OnRowSelected;
        public event EventHandler<ListSettingsAppliedEventArgs> OnListSettingsApplied;
        public event EventHandler<RowMovedEventArgs> OnRowMoved;

        /// <summary>
        /// Determines where new rows are created.
        /// </summary>
        private NewGridRowPosition NewRowPosition { get; set; } = NewGridRowPosition.Below;
        /// <summary>
        /// Starts true; AddRecord and EditRecord set it to false, and the child callbacks and
        /// ChangesCancelled set it back.
        /// </summary>
        private bool _isAvailable = true;
        private BindingList<T> _recordList;
        private T _selectedRecord;
        /// <summary>
        /// Null until SetChildViewModelReference receives a non-null child.
        /// </summary>
        protected IListMaintChildViewModel<T> ChildViewModel;
        private bool _isListSelectionChangeSuspended;

        protected MtListMaintParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        #region Properties

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { SetValue(ref _isAvailable, value); }
        }

        public BindingList<T> RecordList
        {
            get { return _recordList; }
            set { SetValue(ref _recordList, value); }

        }

        public T SelectedRecord
        {
            get { return _selectedRecord; }
            set { SetValue(ref _selectedRecord, value); }
        }

        public List<T> SelectedRecords { get; private set; }
        /// <summary>
        /// Zero until a selection is reported, because SelectedRecords starts out null.
        /// </summary>
        public int SelectedRecordCount => SelectedRecords?.Count ?? 0;

        #endregion // Properties

        public void SetNewRowPosition(NewGridRowPosition position)
        {
            NewRowPosition = position;
        }

        public void SetChildViewModelReference(IListMaintChildViewModel<T> childViewModel)
        {
            // A null child is ignored and any earlier child stays in place.
            if (childViewModel == null) return;
            IListMaintChildViewModel<T> vm = childViewModel;

            ChildViewModel = vm;
            ChildViewModel.OnChildRecordSaved += ChildViewModel_OnChildRecordSaved;
            ChildViewModel.OnChildRecordSaveReady += ChildViewModel_OnChildRecordSaveReady;
            ChildViewModel.OnChildRecordCanceled += ChildViewModel_OnChildRecordCanceled;
        }

        protected void ChildViewModel_OnChildRecordSaved(object sender, EventArgs e)
        {
            // Subclasses must override SaveCompleted, because the base version throws before
            // IsAvailable is reset.
            SaveCompleted();
            IsAvailable = true;
        }

        protected void ChildViewModel_OnChildRecordSaveReady(object sender, EventArgs e)
        {
            SaveReady();
            IsAvailable = true;
        }

        protected void ChildViewModel_OnChildRecordCanceled(object sender, ListMaintCancelEventArgs e)
        {
            // Overrides of ChangesCancelled need not reset IsAvailable, since it is set here
            // afterwards.
            ChangesCancelled(e.IsNewRecordCancel);
            IsAvailable = true;
        }

        public virtual void MoveRow(MoveRowDirection direction)
        {
            // IndexOf gives -1 when SelectedRecord is null or not in the list.
            var currentIndex = RecordList.IndexOf(SelectedRecord);

            if (direction == MoveRowDirection.Up)
            {
                // On the first row (index 0) moving up does nothing; for example, index 3 moves to
                // 2.
                if (currentIndex > 0)
                    RecordList.MoveItem(currentIndex, currentIndex - 1);

            }
            else if (direction == MoveRowDirection.Down)
            {
                RecordList.MoveItem(currentIndex, currentIndex + 1);
            }

            // The event is raised even when no move happened, such as moving the top row up.
            OnRowMoved?.Invoke(this, new RowMovedEventArgs(RecordList, SelectedRecord, direction));
        }

        /// <summary>
        ///  Adds a new record to the recordlist, then notifies listeners to initiate the edit process
        /// </summary>
        public void AddRecord()
        {
            IsAvailable = false;

            var pos = NewRowPosition;
            int selRowIndex;
            // With nothing selected the new row always goes to the bottom, whatever NewRowPosition
            // says, because there is no row to place it below.
            if(SelectedRecord == null)
            {
                selRowIndex = 0;
                pos = NewGridRowPosition.Bottom;
            }
            else
            selRowIndex = RecordList.IndexOf(SelectedRecord);

            // SelectedRecord is replaced before insertion; an override that returns null ends the
            // add here.
            SelectedRecord = GetNewRecord(pos);

            if (SelectedRecord == null) return;

            switch (pos)
            {
                case NewGridRowPosition.Top:
                    RecordList.Insert(0, SelectedRecord);
                    break;

                case NewGridRowPosition.Bottom:
                    RecordList.Add(SelectedRecord);
                    break;

                // Below the currently selected row.
                case NewGridRowPosition.Below:
                    // Example: with the selected row at index 2, the new row goes to index 3,
                    // directly beneath it.
                    RecordList.Insert(selRowIndex + 1, SelectedRecord);
                    break;
            }

            // The third argument is true here and in CopyRecord, and false in EditRecord.
            OnEditRequested?.Invoke(this, new ListMaintEditEventArgs<T>(RecordList, SelectedRecord, true));
        }

        /// <summary>
        /// This method may be overriden to provide a unique new record. By default, creates a new empty one.
        /// </summary>
        /// <returns></returns>
        public virtual T GetNewRecord(NewGridRowPosition position)
        {
            return new T();
        }

        public virtual void EditRecord()
        {
            IsAvailable = false;
            OnEditRequested?.Invoke(this, new ListMaintEditEventArgs<T>(RecordList, SelectedRecord, false));
        }

        public virtual void DeleteRecord()
        {
            // Nothing happens until ListSelectionChanged has supplied a selection.
            if (SelectedRecords == null) return;

            // InputSvc receives the number of selected records; a false result stops the delete
            // before any record is touched.
            if (!InputSvc.DeleteRecord((SelectedRecords.Count))) return;
            // DataService commands are wrapped in a wait cursor because the connection is open at these times.
            using (new Helpers.CursorWait())
            {
                try
                {
                    // The flag stays raised for the removal loop, and the finally block clears it
                    // even on an early return.
                    SuspendListSelectionChanged(true);
                    foreach (var record in SelectedRecords)
                    {
                        // Records not linked to the database are only removed from the list.
                        if (record.IsLinkedToDatabase)
                        {
                            var result = DataSvc.Delete(record);
                            if (result.IsError)
                            {
                                ExceptionSvc.HandleErrorResult(result);
                                // The first failed delete stops the loop: earlier records stay
                                // removed, later ones stay in the list, and the selection reset
                                // below is skipped.
                                return;
                            }
                        }
                        RecordList.Remove(record);
                    }
                }
                finally
                {
                    SuspendListSelectionChanged(false);
                }

                // The selection falls back to the first remaining row, or to null when the list is
                // empty.
                if (SelectedRecord == null || !RecordList.Contains(SelectedRecord))
                {
                    SelectedRecord = RecordList?.FirstOrDefault();
                }
                // SelectedRecords is rebuilt to match the new selection and holds zero or one
                // item.
                SelectedRecords = SelectedRecord == null ? new List<T>() : new List<T> { SelectedRecord };
                RaisePropertyChanged(() => SelectedRecordCount);
                OnRowSelected?.Invoke(this, new RowSelectedEventArgs(RecordList, SelectedRecord));
            }
        }

        public virtual void MergeRecords()
        {
            throw new NotImplementedException($"{this}: Has not implemented MergeRecords ");
        }

        /// <summary>
        /// To prevent uniquness constraints from being violated, the copy should be given a unique key value before return.
        /// </summary>
        public void CopyRecord()
        {
            if (SelectedRecord == null) return;
            T newRecord;
            try
            {
                newRecord = GetRecordCopy();

            }
            catch (Exception e)
            {
                // The default GetRecordCopy throws NotImplementedException, which ends up here and
                // goes to ExceptionSvc.
                ExceptionSvc.HandleException(e);
                return;
            }

            if (newRecord == null) return;

            var index = RecordList.IndexOf(SelectedRecord);
            SelectedRecord = newRecord;
            // Top and Below both insert at the original row's index, which places the copy above
            // it; for example, copying index 4 puts the copy at 4 and the original at 5.
            switch (NewRowPosition)
            {
                case NewGridRowPosition.Top:
                case NewGridRowPosition.Below:
                    RecordList.Insert(index, newRecord);
                    break;
                case NewGridRowPosition.Bottom:
                    RecordList.Add(newRecord);
                    break;

            }
            OnEditRequested?.Invoke(this, new ListMaintEditEventArgs<T>(RecordList, SelectedRecord, true));
        }

        public virtual void OpenListSettings()
        {
            throw new NotImplementedException($"{this}: Has not implemented OpenListSettings ");
        }

        /// <summary>
        /// Override this method to provide a copy that is ready to save.
        /// </summary>
        /// <returns></returns>
        protected virtual T GetRecordCopy()
        {
            throw new NotImplementedException("To copy a record, GetRecordCopy() must be overridden to provide the copied record.");
        }

        public virtual void SaveCompleted()
        {
            throw new NotImplementedException($"{this}: Has not implemented SaveCompleted ");
        }       
        
        public virtual void SaveReady()
        {
            throw new NotImplementedException($"{this}: Has not implemented SaveReady ");
        }

        public virtual void ChangesCancelled(bool isNewRecord)
        {
            // Cancelling a new record removes its unsaved row, while cancelling an edit of an
            // existing record leaves the list as it is.
            if (isNewRecord && SelectedRecord != null)
            {
                RecordList.Remove(SelectedRecord);
            }

            IsAvailable = true;
        }

        public virtual void ListSelectionChanged(List<IDto> selectedDtos)
        {
            // A new list is built on every call and replaces the previous selection.
            SelectedRecords = new List<T>();

            foreach (var d in selectedDtos)
            {
                // The as cast gives null for any DTO that is not a T, so such entries are added as
                // nulls.
                SelectedRecords.Add(d as T);
            }

            RaisePropertyChanged(() => SelectedRecordCount);

            // SelectedRecord is set only when exactly one row is selected; for example, three
            // selected rows give null and a SelectedRecordCount of 3.
            SelectedRecord = (SelectedRecords?.Count == 1) ? SelectedRecords[0] : default(T);

            OnRowSelected?.Invoke(this, new RowSelectedEventArgs(RecordList, SelectedRecord));
        }

        public virtual void ListSettingsApplied(bool isSettingsApplied)
        {
            OnListSettingsApplied?.Invoke(this, new ListSettingsAppliedEventArgs(isSettingsApplied));
        }

        protected void SuspendListSelectionChanged(bool isSuspended)
        {
            _isListSelectionChangeSuspended = isSuspended;
        }
    }
}
