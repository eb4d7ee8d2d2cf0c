/*
 * Edits one activity posting for an attendee inside a parent list view. Dropdown choices are
 * copied into the edited record because those fields cannot be bound directly. OnInitialize reads
 * permissions and the assign-now preference, loads the posting type, print receipt and payment
 * method lists, then subscribes to record changes. Each newly edited record then resets the
 * selections, gets defaults if it is new, and is matched to list entries. SaveChanges signs the
 * amount and assigns a receipt number when the posting type generates receipts and none exists
 * yet. It then hands the record on through NotifySaveReady.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Activity
{
    public class ActivityAttendancePostingsChildViewModel : MtListMaintChildViewModel<ActivityPostingDto>
    {

        #region Fields1

        private bool _isAllowModifyReceipt;
        /// <summary>
        /// Read only in SetupLists, so SetupSecurity must run before it, as OnInitialize does.
        /// </summary>
        private bool _isPrintReceiptOnSaveAvailable;
        /// <summary>
        /// True only when the AssignNotificationReceiptNow preference is exactly "Y"; any other
        /// text, including "y", leaves it false.
        /// </summary>
        private bool _isAssignNowAllowed;

        /// <summary>
        /// Supplies the amount signing and receipt numbering used by SaveChanges and
        /// GenerateReceiptNumber.
        /// </summary>
        private readonly IDuesHelpers _duesHelper;

        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;

        private BindingList<PaymentMethodTypeListDto> _paymentMethodsList;
        private PaymentMethodTypeListDto _selectedPaymentMethodType;

        private BindingList<PostingPrintReceiptDto> _printReceiptList;
        private PostingPrintReceiptDto _selectedPrintReceiptType;

        /// <summary>
        /// Currency-formatted limits of the selected posting type for display; clearing the type to
        /// null leaves the last values in place.
        /// </summary>
        private string _minForPostingType;
        private string _maxForPostingType;

        #endregion

        #region Constructors

        public ActivityAttendancePostingsChildViewModel(VmServicePkg svcPkg, IDuesHelpers duesHelper) : base(svcPkg)
        {
            _duesHelper = duesHelper;
        }

        #endregion

        #region Properties

        public BindingList<PostingTypeListDto> PostingTypeList
        {
            get => _postingTypeList;
            set => SetValue(ref _postingTypeList, value);
        }

        public PostingTypeListDto SelectedPostingType
        {
            get => _selectedPostingType;
            set
            {
                // When SetValue returns false, the record, the availability flags and the quick
                // amounts are all left untouched.
                if (!SetValue(ref _selectedPostingType, value))
                {
                    return;
                }

                // Update our Posting record since we cannot Bind to a dropdown field.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.PostingTypeId = _selectedPostingType.PostingTypeId;
                    RecordToEdit.PostingTypeName = _selectedPostingType.PostingTypeName;
                    RecordToEdit.IsReceiptAllowedForPostingType = _selectedPostingType.IsGenerateReceipt;
                }

                // Both flags are computed from the posting type, so the view is told to re-read
                // them after every change, including a change to null.
                RaisePropertyChanged(nameof(IsReceiptBookFieldsAvailable));
                RaisePropertyChanged(nameof(IsAssignNowAvailable));

                // Has no effect while initializing, so the limits are not filled during
                // OnInitialize.
                UpdateQuickAmounts();
            }
        }

        public BindingList<PaymentMethodTypeListDto> PaymentMethodsList
        {
            get => _paymentMethodsList;
            set => SetValue(ref _paymentMethodsList, value);
        }



        public PaymentMethodTypeListDto SelectedPaymentMethodType
        {
            get => _selectedPaymentMethodType;
            set
            {
                if (!SetValue(ref _selectedPaymentMethodType, value))
                {
                    return;
                }

                // Update our Posting record since we cannot Bind to a dropdown field.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.PaymentMethodId = _selectedPaymentMethodType.PaymentMethodId;
                    RecordToEdit.PaymentMethodName = _selectedPaymentMethodType.PaymentMethodName;
                }
            }
        }

        public bool IsReceiptBookFieldsAvailable
        {
            // Requires the CHG_RECEIPT_NBR permission and a receipt-generating posting type; a
            // null type counts as false.
            get{ return _isAllowModifyReceipt && SelectedPostingType?.IsGenerateReceipt == true; }
        }

        /// <summary>
        /// Adds the assign-now preference on top of the receipt book check. For example, with the
        /// permission and a receipt type but a preference other than "Y", it is false.
        /// </summary>
        public bool IsAssignNowAvailable
        {
            get { return IsReceiptBookFieldsAvailable && _isAssignNowAllowed; }
        }

        public BindingList<PostingPrintReceiptDto> PrintReceiptList
        {
            get {return _printReceiptList;}
            set => SetValue(ref _printReceiptList, value);
        }

        public PostingPrintReceiptDto SelectedPrintReceiptType
        {
            get => _selectedPrintReceiptType;
            set
            {
                if (!SetValue(ref _selectedPrintReceiptType, value))
                {
                    return;
                }

                // Update our Posting record since we cannot Bind to a ComboBox (string form) field.
                if (value != null && RecordToEdit != null)
                {
                    // The entry's DataValue string, such as "P" for print on save, is stored as
                    // the record's code.
                    RecordToEdit.PrintReceiptCode = _selectedPrintReceiptType.DataValue;
                }
            }
        }

        public string MinForPostingType
        {
            get { return _minForPostingType; }
            set { SetValue(ref _minForPostingType, value); }
        }

        public string MaxForPostingType
        {
            get { return _maxForPostingType; }
            set { SetValue(ref _maxForPostingType, value); }
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            // Security is read before the lists so that SetupLists can drop the print-on-save
            // entry.
            SetupSecurity();

            var r = SetupLists();
            if (r.IsError)
            {
                return r;
            }

            // The handler is attached only after the lists load; if SetupLists fails, OnInitialize
            // returns that error and record changes are not handled.
            OnRecordToEditChanged += (b,e) => { RecordToEditChanged(); };
            return new Ok();
        }

        public void GenerateReceiptNumber()
        {
            // A user without the permission, or a posting type that does not generate receipts,
            // cannot start numbering here.
            if(!IsReceiptBookFieldsAvailable)
            {
                return;
            }
            _duesHelper.GenerateReceiptNumber(RecordToEdit, PostingAvailabilityType.Activity);             
        }

        public override bool SaveChanges()
        {
            // Returns false without touching the record when saving is not allowed.
            if (!IsSaveAllowed)
            {
                return false;
            }

            // Set the sign of the value over the pos/neg checkbox
            RecordToEdit.Amount = _duesHelper.SetSign(RecordToEdit.AmountEdit, SelectedPostingType);         

            // If this is a receipt, generate the New Receipt Id and get the number 
            if (SelectedPostingType.IsGenerateReceipt)
            {
                // An existing receipt number is kept, so saving a posting again does not take a
                // new number.
                if(!RecordToEdit.ReceiptNumber.HasValue)
                    _duesHelper.GenerateReceiptNumber(RecordToEdit, PostingAvailabilityType.Activity);
            }
    
            // Leave edit mode and let the parent know the record is ready to save.
            IsEditMode = false;
            // Runs after edit mode is cleared; the method reports true once the record has been
            // handed on.
            NotifySaveReady();
            return true;
        }

        protected override void Reset()
        {
            // The setters only write into RecordToEdit for non-null values, so clearing the
            // selections leaves the record's fields as they are.
            SelectedPaymentMethodType = null;
            SelectedPostingType = null;
            SelectedPrintReceiptType = null;
        }

        #endregion

        #region Private Methods

        protected override IResult SetupLists()
        {
            // Load any dropdown lists we need.
            try
            {
                // Posting types are filtered by the Activity availability value, while the other
                // two lists are loaded unfiltered.
                PostingTypeList = DataSvc.GetCollection<PostingTypeListDto>((int)PostingAvailabilityType.Activity);
                PrintReceiptList = DataSvc.GetCollection<PostingPrintReceiptDto>();
                PaymentMethodsList = DataSvc.GetCollection<PaymentMethodTypeListDto>();
            }
            catch (Exception e)
            {
                // An exception from any of the three loads is returned as a DbError, and lists
                // assigned before the failure stay in place.
                return new DbError(e);
            }

            // Remove the print on save choice when it is not available.
            if (!_isPrintReceiptOnSaveAvailable)
            {
                // "P" is the print-on-save entry; users without the DO_PRINT_RECEIPTS permission never
                // see it.
                var delete = PrintReceiptList.FirstOrDefault(p => p.DataValue == "P");
                if (delete != null)
                {
                    PrintReceiptList.Remove(delete);
                }
            }

            // Adds a "(None)" entry with id 0, so a record with PaymentMethodId 0 has an entry to
            // match in SetListSelections.
            DropDownSvc.AddListItem(PaymentMethodsList, "(None)", 0);

            return new Ok();
        }

        protected override void SetListSelections()
        {
            // Select the matching list entries, or the defaults when none match.
            SelectedPostingType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.PostingTypeId, PostingTypeList);
            // Print receipt entries are matched by their string code, not by a numeric id.
            SelectedPrintReceiptType = DropDownSvc.GetComboBoxStringListRecordOrDefault(RecordToEdit.PrintReceiptCode, PrintReceiptList);
            SelectedPaymentMethodType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.PaymentMethodId, PaymentMethodsList);
        }

        #endregion

        #region Private Methods

        private void SetupSecurity()
        {
            // Determine if the user can modify receipt book values.
            _isAllowModifyReceipt = CheckSecurity(SecurityKey.CHG_RECEIPT_NBR, false);

            // Check if this user has permissions to do the "Print on Save"
            _isPrintReceiptOnSaveAvailable = CheckSecurity(SecurityKey.DO_PRINT_RECEIPTS, false);

            // Check the preference to assign to a receipt book without popup dialog choice
            var pref = DataSvc.GetPreference(Preference.AssignNotificationReceiptNow);
            // Compared as an exact string, so the preference must hold "Y" to enable assign-now.
            _isAssignNowAllowed = pref.PreferenceValue == "Y";
        }

        private void RecordToEditChanged()
        {
            // Reset runs first, even when the new record is null, so no selections carry over from
            // the previous record.
            Reset();

            if (RecordToEdit == null) return;

            // When adding a new record, set defaults.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.ActivityId == 0)
            {
                // A record that is not linked to the database and has ActivityId 0 counts as new.
                // It gets DatePosted, DateRecognized and UpdatedDate all set to the same moment.
                RecordToEdit.DatePosted = DateTime.Now;
                RecordToEdit.DateRecognized = RecordToEdit.DatePosted;
                RecordToEdit.UpdatedDate = RecordToEdit.DatePosted;
            }

            // The selection setters write ids and names back into the record, so these writes
            // happen before SetClean and are treated as the record's starting values.
            SetListSelections();

            // The original values have changed for edit/add to accommodate new copy scenarios.
            RecordToEdit.SetClean();
        }

        private void UpdateQuickAmounts()
        {
            if(IsInitializing)
            {
                return;
            }

            if (SelectedPostingType is object)
            {
                // Formatted with the current culture; for example, a MinAmount of 5 shows as $5.00
                // under en-US.
                MinForPostingType = SelectedPostingType.MinAmount.ToString("C");
                MaxForPostingType = SelectedPostingType.MaxAmount.ToString("C");
            }
        }

        #endregion
    }
}
