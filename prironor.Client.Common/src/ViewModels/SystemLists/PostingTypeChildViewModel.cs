/*
 * Edits one posting type record. It fills the availability and debit/credit dropdowns and copies
 * the user's choices back into RecordToEdit. On save it stamps the update time, writes the record,
 * then clears any other default posting type with the same availability. Duplicates are judged by
 * display value within one availability, and availability can be changed only on new records.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class PostingTypeChildViewModel : MtSystemListChildViewModel<PostingTypeListDto>
    {
        #region Lifecycle
        public PostingTypeChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        /// <summary>
        /// Set by SetupRecord and true only for a new record.
        /// </summary>
        public bool IsAvailabilityEnabled { get; private set; }
        public decimal MinAmountAllowed = 0.0M;
        /// <summary>
        /// The lower bound is zero, and the upper bound comes from the CurrencyLimit extension.
        /// </summary>
        public decimal MaxAmountAllowed = 0.0M.CurrencyLimit();
        protected override IResult OnInitialize(object[] args)
        {
            var r = SetupLists();
            if (r.IsError) return r;

            // Attached only after list setup succeeds.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }
        #endregion
        #region Save
        public override bool SaveChanges()
        {
            if (IsSaveAllowed == false) return false;
            if (CheckForDuplicate(true) == false) return false;

            // Stamped before the write so the saved record carries this save's local time.
            RecordToEdit.UpdatedDateTime = DateTime.Now;
            var r = DataSvc.Update(RecordToEdit);
            // The old default is cleared only after this record saved. An error from either write
            // is reported, and the save returns false while still in edit mode.
            if (!r.IsError) r = FindAndRemoveOldDefault();
            if (r.IsError)
            {
                ExceptionSvc.HandleErrorResult(r);
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }
        #endregion
        #region List Properties
        private BindingList<DebitCreditOptionDto> _debitCreditTypes;
        public BindingList<DebitCreditOptionDto> DebitCreditTypes
        {
            get => _debitCreditTypes;
            set => SetValue(ref _debitCreditTypes, value);
        }
        private DebitCreditOptionDto _selectedDebitCreditType;
        public DebitCreditOptionDto SelectedDebitCreditType
        {
            get => _selectedDebitCreditType;
            set
            {
                // Copies to the record only when the value changed, initialization is over and the
                // value is not null. Setting null leaves the record's debit/credit fields as they
                // were.
                if (SetValue(ref _selectedDebitCreditType, value) == false) return;

                if (IsInitializing) return;
                if (value == null) return;

                RecordToEdit.DebitCreditType = value.DataValue;
                RecordToEdit.DebitCreditName = value.DisplayName;
            }
        }

        private BindingList<PostingAvailabilityTypeListDto> _availabilityTypes;
        public BindingList<PostingAvailabilityTypeListDto> AvailabilityTypes
        {
            get => _availabilityTypes;
            set => SetValue(ref _availabilityTypes, value);
        }
        private PostingAvailabilityTypeListDto _selectedAvailabilityType;
        public PostingAvailabilityTypeListDto SelectedAvailabilityType
        {
            get => _selectedAvailabilityType;
            set
            {
                // Same guards as the debit/credit setter, mirroring the availability id and name
                // into the record.
                if (SetValue(ref _selectedAvailabilityType, value) == false) return;

                if (IsInitializing) return;
                if (value == null) return;

                RecordToEdit.AvailabilityId = value.AvailabilityId;
                RecordToEdit.AvailabilityName = value.DisplayName;
            }
        }

        protected override void Reset()
        {
            // Both setters return on null, so clearing the selections leaves RecordToEdit
            // untouched.
            SelectedAvailabilityType = null;
            SelectedDebitCreditType = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                // An exception here is written to the console and rethrown, not returned as an
                // error result.
                AvailabilityTypes = DataSvc.GetCollection<PostingAvailabilityTypeListDto>();
                DebitCreditTypes = DataSvc.GetCollection<DebitCreditOptionDto>();
                var b = DebitCreditTypes.FirstOrDefault(p => p.DataValue == "B");
                // The option whose data value is "B" is removed, so it cannot be picked for a
                // posting type.
                if(b != null) DebitCreditTypes.Remove(b);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            return new Ok();
        }
        protected override void SetListSelections()
        {
            if (RecordToEdit == null) return;

            // Picks the entry matching the record's stored debit/credit value through DropDownSvc.
            SelectedDebitCreditType = DropDownSvc.GetComboBoxStringListRecordOrDefault(RecordToEdit.DebitCreditType, DebitCreditTypes);
            // An AvailabilityId of zero or less selects nothing here, so the current availability
            // selection is left unchanged.
            if (RecordToEdit.AvailabilityId > 0)
            {
                // FirstOrDefault yields null when no list entry matches the record's id.
                SelectedAvailabilityType = AvailabilityTypes.FirstOrDefault(p => p.AvailabilityId == RecordToEdit.AvailabilityId);
            }
        }
        #endregion
        #region Private
        protected override void SetupRecord(bool isNew)
        {
            if (isNew)
            {
                // New records start with zero minimum and maximum amounts.
                RecordToEdit.MinAmount = 0.0M;
                RecordToEdit.MaxAmount = 0.0M;
            }

            IsAvailabilityEnabled = isNew;
            // Raised by hand because the private setter does not go through SetValue.
            RaisePropertyChanged(nameof(IsAvailabilityEnabled));
        }
        protected override bool CheckForDuplicate(bool isDupeAllowed = true)
        {
            // A duplicate is another record, by data value, with the same display value and the
            // same availability. "Dues" under two different availabilities is not a duplicate.
            var dup = RecordList.FirstOrDefault(p => p.DisplayValueProperty == RecordToEdit.DisplayValueProperty &&
                                                     p.AvailabilityId == RecordToEdit.AvailabilityId &&
                                                     p.DataValueProperty != RecordToEdit.DataValueProperty);
            // Save proceeds when there is no duplicate or the user confirms saving one.
            return dup == null || InputSvc.SaveDuplicate();
        }
        protected override IResult FindAndRemoveOldDefault()
        {
            // Nothing needs clearing unless the edited record is a default.
            if (RecordToEdit.IsDefaultProperty == false) return new Ok();

            // Only the first other default in the same availability is found. Making a record the
            // default for availability 2 clears the old availability-2 default and leaves defaults
            // under other availabilities alone.
            var dbRec = RecordList.FirstOrDefault(p => p.IsDefaultProperty == true &&
                                                       p.AvailabilityId == RecordToEdit.AvailabilityId &&
                                                       p.DataValueProperty != RecordToEdit.DataValueProperty);

            if (dbRec != null)
            {
                // The flag is changed on the in-memory list entry as well as written to the store.
                dbRec.IsDefaultProperty = false;
                return DataSvc.Update(dbRec);
            }

            return new Ok();
        }

        #endregion
    }
}
