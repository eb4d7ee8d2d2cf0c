/*
 * Holds the pick lists and current choices for editing one automatic posting record, and copies
 * each choice's id and name straight onto that record. OnInitialize loads the attendance status,
 * activity posting type and payment method lists, then matches the record's stored ids against
 * them to preselect entries. After that, each selection setter writes through to RecordToEdit, so
 * the record follows the user's choices as they are made.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Edits one automatic posting of an activity: for attendees of which status, which posting
    /// type, amount and payment method. Choosing a posting type fills in its default amount on a
    /// new row.
    /// </summary>
    public class ActivityAttendanceAutoPostMaintViewModel : MtViewModelBase
    {
        private BindingList<AttendanceStatusListDto> _statusList;
        private AttendanceStatusListDto _selectedStatus;
        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;
        private BindingList<PaymentMethodTypeListDto> _paymentMethodList;
        private PaymentMethodTypeListDto _selectedPaymentMethod;

        public ActivityAttendanceAutoPostMaintViewModel(VmServicePkg svcPkg, ActivityAttendanceAutoPostDto recordToEdit) : base(svcPkg)
        {
            RecordToEdit = recordToEdit;
        }

        /// <summary>
        /// The record comes from the caller and is edited in place; the view model never replaces
        /// it.
        /// </summary>
        public ActivityAttendanceAutoPostDto RecordToEdit { get; }

        public BindingList<AttendanceStatusListDto> StatusList
        {
            get => _statusList;
            set => SetValue(ref _statusList, value);
        }

        public AttendanceStatusListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                // Nothing is written when SetValue returns false or the selection is null, so
                // clearing a choice keeps the record's last ids.
                if (!SetValue(ref _selectedStatus, value) || value == null)
                    return;

                RecordToEdit.StatusId = value.AttendanceStatusId;
                RecordToEdit.StatusName = value.AttendanceStatusName;
            }
        }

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
                if (!SetValue(ref _selectedPostingType, value) || value == null)
                    return;

                RecordToEdit.PostingTypeId = value.PostingTypeId;
                RecordToEdit.PostingTypeName = value.PostingTypeName;
                // The default amount is applied only to a record not yet saved whose amount is
                // still 0. For example, picking a type with default 25 sets 25; picking one with
                // default 40 afterwards keeps 25, because the amount is no longer 0.
                if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.Amount == 0)
                    RecordToEdit.Amount = value.DefaultAmount;
            }
        }

        public BindingList<PaymentMethodTypeListDto> PaymentMethodList
        {
            get => _paymentMethodList;
            set => SetValue(ref _paymentMethodList, value);
        }

        public PaymentMethodTypeListDto SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                if (!SetValue(ref _selectedPaymentMethod, value) || value == null)
                    return;

                RecordToEdit.PaymentMethodId = value.PaymentMethodId;
                RecordToEdit.PaymentMethodName = value.PaymentMethodName;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                StatusList = DataSvc.GetCollection<AttendanceStatusListDto>();
                // Only posting types available to activities are loaded.
                PostingTypeList = DataSvc.GetCollection<PostingTypeListDto>((int)PostingAvailabilityType.Activity);
                PaymentMethodList = DataSvc.GetCollection<PaymentMethodTypeListDto>();
            }
            catch (Exception ex)
            {
                // A failed load returns before any selection is made; lists already loaded stay
                // set.
                return new DbError(ex);
            }

            // The backing fields are set directly, so the setters do not run. The record is left
            // untouched, no default amount is applied, and an id with no matching entry leaves
            // that selection null.
            _selectedStatus = StatusList.FirstOrDefault(p => p.AttendanceStatusId == RecordToEdit.StatusId);
            _selectedPostingType = PostingTypeList.FirstOrDefault(p => p.PostingTypeId == RecordToEdit.PostingTypeId);
            _selectedPaymentMethod = PaymentMethodList.FirstOrDefault(p => p.PaymentMethodId == RecordToEdit.PaymentMethodId);
            return new Ok();
        }
    }
}
