/*
 * Holds the settings for one mass posting run sent to sp_MEM_MassPosting, and turns the chosen
 * availability, entry type, status source, amount source and record set into enabled and visible
 * flags for a form. The flags are recomputed on each read. Each id setter raises change notices
 * for the flags that read it, and two setters also reset dependent values: an amount source that
 * disables the amount clears Amount, and a record set other than the filtered one clears the
 * status filter. Amount feeds a sign-free AmountEdit, and DateRecognized follows DatePosted until
 * it is assigned on its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureUpdate("sp_MEM_MassPosting")]
    public class MemberMassPostSettingsDto : DtoBase
    {
        #region Local Variables

        private int _memberId;
        private string _memberName;
        private DateTime _updatedDate;
        private int _postingId;
        private int _availabilityTypeId;
        private string _receiptBook;
        private int _entryTypeId;
        private DateTime _datePosted;
        private bool _hasDateRecognizedBeenModified;
        private DateTime _dateRecognized;
        private int _postingTypeId;
        private int _statusSourceId;
        private int _statusId;
        private bool _isUpdateStatus;
        private int _amountSourceId;
        private decimal? _amount;
        private decimal? _amountEdit;
        private int _paymentMethodId;
        private string _checkNumber;
        private DateTime? _newStartDate;
        private DateTime? _newEndDate;
        private string _comments;
        private bool _isMarkForPrinting;
        private int _recordSetId;
        private int _includeRecordsWithStatusId;
        private int _zeroBalanceDebitPostingTypeId;
        private int _zeroBalanceCreditPostingTypeId;

        #endregion

        #region Calculated Properties

        /// <summary>
        /// These flags have no fields and read only the ids and other flags. Each must therefore be
        /// raised by hand in the setter of every id it depends on; a new flag needs the same
        /// RaisePropertyChanged calls, or nothing announces its change.
        /// </summary>
        public bool IsEntryTypeEnabled => (AvailabilityTypeId == (int)AvailabilityTypes.CurrentMember);
        public bool IsManualEntryType => EntryTypeId == (int)PostingEntryTypes.Manual;
        public bool IsZeroBalanceEntryType => EntryTypeId == (int)PostingEntryTypes.ZeroBalance;
        /// <summary>
        /// Example: CurrentMember availability with a Manual entry type gives true. If either
        /// differs it gives false, and IsStatusChoiceEnabled then turns false as well, whatever
        /// StatusSourceId holds.
        /// </summary>
        public bool IsStatusSourceEnabled => (AvailabilityTypeId == (int)AvailabilityTypes.CurrentMember && EntryTypeId == (int)PostingEntryTypes.Manual);
        public bool IsStatusChoiceEnabled => (IsStatusSourceEnabled && (StatusSourceId == (int)PostingStatusSources.IndicateStatusOnPost));
        public bool IsManualAmountSource => AmountSourceId == (int)MassPostingAmountSource.OneTimeAmount;
        public bool IsAmountEnabled => (IsManualEntryType && IsManualAmountSource);
        public bool IsIncludeOnlyStatusChoiceEnabled => RecordSetId == (int)PostingRecordSetDefinition.FilteredByActivityAndStatus;
        /// <summary>
        /// This is wider than IsAmountEnabled. With a manual entry and a ScheduledAmount or
        /// DuesAmount source, the amount shows but is not editable, because editing needs
        /// OneTimeAmount. With StatusAmount it shows only when IsStatusChoiceEnabled is true, so it
        /// also depends on availability and status source.
        /// </summary>
        public bool IsAmountVisible => (IsManualEntryType && (AmountSourceId == (int)MassPostingAmountSource.ScheduledAmount
                                                              || AmountSourceId == (int)MassPostingAmountSource.DuesAmount
                                                              || AmountSourceId == (int)MassPostingAmountSource.OneTimeAmount
                                                              || (AmountSourceId == (int)MassPostingAmountSource.StatusAmount && IsStatusChoiceEnabled)));

        #endregion
        #region Properties

        [DbColumn("member_id", PropertyName="MemberId")]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        [DbColumn("member_name", PropertyName = "MemberName")]
        public string MemberName
        {
            get => _memberName;
            set => SetValue(ref _memberName, value, nameof(MemberName));
        }

        [DbColumn("updated_date", PropertyName = "UpdatedDate")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        [DbColumn("id", IsKey=true, PropertyName = "PostingId")]
        public int PostingId
        {
            get => _postingId;
            set => SetValue(ref _postingId, value, nameof(PostingId));
        }

        [DbColumn("availability_type_id", PropertyName = "AvailabilityTypeId")]
        public int AvailabilityTypeId
        {
            get => _availabilityTypeId;
            // Raises the flags that read the availability directly or through
            // IsStatusSourceEnabled. IsAmountEnabled is left out because it does not depend on the
            // availability.
            set
            {
                SetValue(ref _availabilityTypeId, value, nameof(AvailabilityTypeId));
                RaisePropertyChanged(nameof(IsEntryTypeEnabled));
                RaisePropertyChanged(nameof(IsStatusSourceEnabled));
                RaisePropertyChanged(nameof(IsStatusChoiceEnabled));
                RaisePropertyChanged(nameof(IsAmountVisible));
            }
        }


        [DbColumn("receipt_book", PropertyName = "ReceiptBook")]
        public string ReceiptBook
        {
            get => _receiptBook;
            set => SetValue(ref _receiptBook, value, nameof(ReceiptBook));
        }


        [DbColumn("entry_type_id", PropertyName = "EntryTypeId")]
        public int EntryTypeId
        {
            get => _entryTypeId;
            // This setter only raises notices. Amount keeps its value here, because clearing it
            // happens in the AmountSourceId setter.
            set
            {
                SetValue(ref _entryTypeId, value, nameof(EntryTypeId));
                RaisePropertyChanged(nameof(IsManualEntryType));
                RaisePropertyChanged(nameof(IsZeroBalanceEntryType));
                RaisePropertyChanged(nameof(IsStatusSourceEnabled));
                RaisePropertyChanged(nameof(IsStatusChoiceEnabled));
                RaisePropertyChanged(nameof(IsAmountEnabled));
                RaisePropertyChanged(nameof(IsAmountVisible));
            }
        }

        /// <summary>
        /// Example: assigning DatePosted A and then B makes DateRecognized A and then B. Assigning
        /// DateRecognized C and then DatePosted D leaves DateRecognized at C, because the direct
        /// assignment left the flag true.
        /// </summary>
        [DbColumn("date_posted", PropertyName = "DatePosted")]
        public DateTime DatePosted
        {
            get => _datePosted;
            set
            {
                SetValue(ref _datePosted, value, nameof(DatePosted));
                // DateRecognized takes the posted date until it is assigned apart from this copy.
                if (!_hasDateRecognizedBeenModified)
                {
                    DateRecognized = value;
                    // Without this reset the copy would count as a direct change, and the next
                    // DatePosted assignment would no longer be copied.
                    _hasDateRecognizedBeenModified = false;
                }
            }
        }

        [DbColumn("date_recognized", PropertyName="DateRecognized")]
        public DateTime DateRecognized
        {
            get => _dateRecognized;
            set
            {
                SetValue(ref _dateRecognized, value, nameof(DateRecognized));
                // This is set on every assignment; the copy made from DatePosted clears it again.
                _hasDateRecognizedBeenModified = true;
            }
        }

        [DbColumn("posting_type_id", PropertyName="PostingTypeId")]
        public int PostingTypeId
        {
            get => _postingTypeId;
            set => SetValue(ref _postingTypeId, value, nameof(PostingTypeId));
        }



        [DbColumn("status_source_id", PropertyName="StatusSourceId")]
        public int StatusSourceId
        {
            get => _statusSourceId;
            set
            {
                // The status source feeds IsStatusChoiceEnabled, and through it IsAmountVisible.
                // IsStatusSourceEnabled does not read it, so that flag is not raised here.
                SetValue(ref _statusSourceId, value, nameof(StatusSourceId));
                RaisePropertyChanged(nameof(IsStatusChoiceEnabled));
                RaisePropertyChanged(nameof(IsAmountVisible));
            }
        }

        [DbColumn("status_id", PropertyName="StatusId")]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value, nameof(StatusId));
        }

        [DbColumn("update_status_ind", PropertyName="IsUpdateStatus", DbType=typeof(string))]
        public bool IsUpdateStatus
        {
            get => _isUpdateStatus;
            set => SetValue(ref _isUpdateStatus, value, nameof(IsUpdateStatus));
        }

        [DbColumn("amount_source_id", PropertyName="AmountSourceId")]
        public int AmountSourceId
        {
            get => _amountSourceId;
            set
            {
                SetValue(ref _amountSourceId, value, nameof(AmountSourceId));
                RaisePropertyChanged(nameof(IsManualAmountSource));
                RaisePropertyChanged(nameof(IsAmountEnabled));
                RaisePropertyChanged(nameof(IsAmountVisible));
                // IsAmountEnabled also requires a manual entry type, so with any other entry type
                // every source change clears the amount. Setting Amount to null also sets
                // AmountEdit to 0 through Amount's setter. Example: Manual with OneTimeAmount
                // keeps the amount; switching to DuesAmount clears it even though IsAmountVisible
                // stays true.
                if (!IsAmountEnabled)
                {
                    Amount = null;
                }
            }
        }

        [DbColumn("amount", PropertyName="Amount")]
        public decimal? Amount
        {
            get => _amount;
            set
            {
                SetValue(ref _amount, value, nameof(Amount));
                // AmountEdit always gets the absolute value, so the sign is kept only in Amount:
                // Amount -25.50 gives AmountEdit 25.50, and null gives 0. Assigning AmountEdit
                // does not write back to Amount.
                AmountEdit = Math.Abs(_amount.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Has no DbColumn. DirtyCheck marks it, as it marks RecordSetId and
        /// IncludeRecordsWithStatusId, the other unmapped settings.
        /// </summary>
        [MaxLength(12)]
        [DirtyCheck]
        public decimal? AmountEdit
        {
            get => _amountEdit;
            set => SetValue(ref _amountEdit, value, nameof(AmountEdit));
        }


        [DbColumn("payment_method_id", PropertyName="PaymentMethodId")]
        public int PaymentMethodId
        {
            get => _paymentMethodId;
            set => SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId));
        }

        [MaxLength(12)]
        [DbColumn("check_number", PropertyName="CheckNumber")]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value, nameof(CheckNumber));
        }

        [DbColumn("new_start_date", PropertyName="NewStartDate")]
        public DateTime? NewStartDate
        {
            get => _newStartDate;
            set => SetValue(ref _newStartDate, value, nameof(NewStartDate));
        }

        [DbColumn("new_end_date", PropertyName="NewEndDate")]
        public DateTime? NewEndDate
        {
            get => _newEndDate;
            set => SetValue(ref _newEndDate, value, nameof(NewEndDate));
        }

        [MaxLength(200)]
        [DbColumn("comments", PropertyName="Comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        [DbColumn("mark_printing_ind", PropertyName="IsMarkForPrinting", DbType=typeof(string))]
        public bool IsMarkForPrinting
        {
            get => _isMarkForPrinting;
            set => SetValue(ref _isMarkForPrinting, value, nameof(IsMarkForPrinting));
        }

        [DirtyCheck]
        public int RecordSetId
        {
            get => _recordSetId;
            set
            {
                SetValue(ref _recordSetId, value, nameof(RecordSetId));
                RaisePropertyChanged(nameof(IsIncludeOnlyStatusChoiceEnabled));
                // Any record set other than FilteredByActivityAndStatus disables the status filter
                // choice, so the chosen status is reset to 0 rather than left behind.
                if (!IsIncludeOnlyStatusChoiceEnabled)
                {
                    IncludeRecordsWithStatusId = 0;
                }

            }
        }

        [DirtyCheck]
        public int IncludeRecordsWithStatusId
        {
            get => _includeRecordsWithStatusId;
            set => SetValue(ref _includeRecordsWithStatusId, value, nameof(IncludeRecordsWithStatusId));
        }

        [DbColumn("zero_posting_type_debit", PropertyName="ZeroBalanceDebitPostingTypeId")]
        public int ZeroBalanceDebitPostingTypeId
        {
            get => _zeroBalanceDebitPostingTypeId;
            set => SetValue(ref _zeroBalanceDebitPostingTypeId, value, nameof(ZeroBalanceDebitPostingTypeId));
        }

        [DbColumn("zero_posting_type_credit", PropertyName="ZeroBalanceCreditPostingTypeId")]
        public int ZeroBalanceCreditPostingTypeId
        {
            get => _zeroBalanceCreditPostingTypeId;
            set => SetValue(ref _zeroBalanceCreditPostingTypeId, value, nameof(ZeroBalanceCreditPostingTypeId));
        }


        #endregion

        /// <summary>
        /// The constructor writes the fields directly instead of using the setters. As a result no
        /// notices fire, _hasDateRecognizedBeenModified stays false, and the first DatePosted
        /// assignment still copies into DateRecognized. Both dates start at the current local time.
        /// </summary>
        public MemberMassPostSettingsDto()
        {
            // Initialize default values
            _datePosted = DateTime.Now;
            _dateRecognized = DateTime.Now;
            // AmountEdit starts at 0 while Amount stays null, the same pair the Amount setter
            // produces for null.
            _amountEdit = 0;
        }

    }
}
