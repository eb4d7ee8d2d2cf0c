/*
 * Edits one deposit and its posting lines inside the parent list screen. Whenever the base class
 * changes RecordToEdit, RecordToEditChanged clears the selection state, loads the detail lines
 * from the database or sets up a new deposit, and rebuilds DetailListDisplay. AddPostings and
 * DeletePostings change RecordToEdit.DetailList in place. Deletions only flag lines as IsDeleted,
 * and both methods recompute Amount before rebuilding the display, which never shows flagged
 * lines. SaveChanges writes the header first and then each dirty or flagged line. DeletePostings
 * reads _selectedDetails, so ListSelectionChanged must have filled it from the grid first.
 */
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Frame
{
    /// <summary>
    /// Used to drive the DepositsChildPage. Inherits from MtListMaintChildViewModel, which contains
    /// almost everything the view model needs to support the user control. Added is the
    /// OnInitialize method which is required during construction. Any code needed to 
    /// support form and validation changes would be added as well.
    /// </summary>
    public class DepositsChildViewModel : MtListMaintChildViewModel<DepositDto>
    {
        private BindingList<DepositDetailDto> _detailListDisplay;
        private DepositDetailDto _selectedDetail;
        /// <summary>
        /// Rows currently selected in the detail grid. ListSelectionChanged replaces it on every
        /// call and Reset sets it to null.
        /// </summary>
        private List<DepositDetailDto> _selectedDetails;

        public DepositsChildViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        /// <summary>
        /// Grid source holding only the lines whose IsDeleted is false. Each
        /// CopyActiveMasterRecordsToDisplay call builds a fresh list, so adding to or removing from
        /// this list does not change RecordToEdit.DetailList.
        /// </summary>
        public BindingList<DepositDetailDto> DetailListDisplay
        {
            get => _detailListDisplay;
            set => SetValue(ref _detailListDisplay, value);
        }

        public DepositDetailDto SelectedDetail
        {
            get => _selectedDetail;
            set => SetValue(ref _selectedDetail, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            // Hooked here so that every new RecordToEdit reloads its detail lines and display
            // state.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();
            return new Ok();
        }

        /// <summary>
        /// Adds lines whose PostingId is not already in the detail list and counts the rest as
        /// duplicates. The check also sees lines added earlier in the same call and lines flagged
        /// IsDeleted. Example: 3 postings with 2 already listed adds 1 and shows "The list already
        /// contains 2 of the selected postings."; a single duplicate posting shows "the selected
        /// posting". The record is marked dirty even when nothing was added.
        /// </summary>
        public void AddPostings(List<DepositDetailDto> data)
        {
            var requestedCount = data.Count;
            var duplicateCount = 0;

            foreach (var dto in data)
            {
                var existing = RecordToEdit.DetailList.FirstOrDefault(p => p.PostingId == dto.PostingId);
                if (existing != null)
                {
                    duplicateCount++;
                    continue;
                }
                RecordToEdit.DetailList.Add(dto);
            }
            RefreshTotalAmount();
            CopyActiveMasterRecordsToDisplay();

            if (duplicateCount > 0)
            {
                var str = requestedCount == 1 ? "the selected posting" : $"{duplicateCount} of the selected postings";
                Messenger.Default.Send(new NotificationOkMessage($"The list already contains {str}."));
            }
            RecordToEdit.SetDirty();
        }

        /// <summary>
        /// Asks for confirmation with the number of selected lines. It then flags each matching
        /// line, found by PlaceholderGuid, as IsDeleted instead of removing it, so SaveChanges can
        /// later send a delete for it. The finally block turns busy state off even if a step
        /// throws.
        /// </summary>
        public void DeletePostings()
        {
            if (!InputSvc.DeleteRecords(_selectedDetails.Count)) return;
            SetBusyOn();
            try
            {
                foreach (var dto in _selectedDetails)
                {
                    var col = RecordToEdit.DetailList.FirstOrDefault(p => p.PlaceholderGuid == dto.PlaceholderGuid);
                    if (col != null) col.IsDeleted = true;
                    RecordToEdit.SetDirty();
                }
                RefreshTotalAmount();
                CopyActiveMasterRecordsToDisplay();
            }
            finally
            {
                SetBusyOff();
            }
        }

        /// <summary>
        /// Called at the start of RecordToEditChanged so that no selection or display from the
        /// previous deposit survives the switch.
        /// </summary>
        protected override void Reset()
        {
            DetailListDisplay = null;
            SelectedDetail = null;
            _selectedDetails = null;
        }

        /// <summary>
        /// Recomputes Amount and saves the deposit header before its lines. It then gives each
        /// dirty or flagged line the header's DepositId and deletes or updates it. The first
        /// failing call reports its error and returns false, leaving edit mode on; calls already
        /// made are not undone here.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) return false;
            RefreshTotalAmount();

            RecordToEdit.UpdatedDate = DateTime.Now;
            var result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            var detailList = RecordToEdit.DetailList.Where(p => p.IsDirty || p.IsDeleted);
            foreach (var dto in detailList)
            {
                dto.DepositId = RecordToEdit.DepositId;
                dto.UpdatedDate = DateTime.Now;
                result = dto.IsDeleted ? DataSvc.Delete(dto) : DataSvc.Update(dto);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }
            // Only reached when every write has succeeded.
            IsEditMode = false;
            NotifySaveComplete();
            return true;
        }

        /// <summary>
        /// Rebuilds the selection from the bound items of the grid rows. SelectedDetail is set only
        /// when exactly one row is selected; with none or several it is null, while
        /// _selectedDetails still holds them all.
        /// </summary>
        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            _selectedDetails = new List<DepositDetailDto>();
            foreach (GridViewRowInfo row in selectedRows)
            {
                _selectedDetails.Add(row.DataBoundItem as DepositDetailDto);
            }
            SelectedDetail = _selectedDetails.Count == 1 ? _selectedDetails[0] : null;
        }

        /// <summary>
        /// Runs on every RecordToEdit change. An existing deposit loads its lines only while
        /// DetailList is still null. A deposit not yet linked to the database gets the next number,
        /// today's date and an empty line list. Load failures go to ExceptionSvc, and SetClean runs
        /// afterwards in either case, so these defaults do not count as user edits.
        /// </summary>
        private void RecordToEditChanged()
        {
            Reset();
            if (RecordToEdit == null) return;

            try
            {
                if (RecordToEdit.DetailList == null)
                {
                    if (RecordToEdit.IsLinkedToDatabase)
                    {
                        RecordToEdit.DetailList = DataSvc.GetCollection<DepositDetailDto>(RecordToEdit.DepositId);
                    }
                    else //new record
                    {
                        RecordToEdit.DepositNumber = GetNextIncrementalDepositNumber();
                        RecordToEdit.DepositDate = DateTime.Today;
                        RecordToEdit.DetailList = new BindingList<DepositDetailDto>();
                        RecordToEdit.UpdatedDate = DateTime.Now;
                    }
                }
                CopyActiveMasterRecordsToDisplay();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            RecordToEdit.SetClean();
        }

        private void CopyActiveMasterRecordsToDisplay() => DetailListDisplay = new BindingList<DepositDetailDto>(RecordToEdit.DetailList.Where(p => !p.IsDeleted).ToList());

        /// <summary>
        /// Returns one more than the highest DepositNumber in RecordList, or 1 when the list is
        /// null or empty. Example: numbers 3, 7 and 5 give 8.
        /// </summary>
        private int GetNextIncrementalDepositNumber()
        {
            if (RecordList == null || !RecordList.Any()) return 1;
            return RecordList.Max(p => p.DepositNumber) + 1;
        }

        /// <summary>
        /// Sums Amount over the lines not flagged IsDeleted. Example: lines of 100, 50 (flagged)
        /// and 25 give 125; an empty list gives 0.
        /// </summary>
        private void RefreshTotalAmount()
        {
            if (RecordToEdit == null) return;
            RecordToEdit.Amount = RecordToEdit.DetailList.Any()
                ? RecordToEdit.DetailList.Where(p => !p.IsDeleted).Sum(p => p.Amount)
                : 0;
        }
    }
}
