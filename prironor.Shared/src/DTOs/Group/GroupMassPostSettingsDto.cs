/*
 * Describes one mass-posting run for a group. Stored values map to columns and raise changes
 * through SetValue. The calculated Is* properties are derived from EntryTypeId and AmountSourceId.
 * The setters of those two ids raise the extra notifications that keep controls bound to the flags
 * in step. GroupName is flagged IgnoreOnUpdate, and AmountEdit has no column at all.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// Settings for one group mass-posting run, saved once per group through the update procedure.
    /// The calculated Is* properties decide which inputs the form enables.
    /// </summary>
    [StoredProcedureUpdate("sp_GRP_MassPosting")]
    public class GroupMassPostSettingsDto : DtoBase
    {
        #region Calculated Properties

        /// <summary>
        /// Each flag compares the raw int id with an enum member cast to int. An id that matches no
        /// member therefore makes the flag false rather than failing.
        /// </summary>
        public bool IsManualEntryType => EntryTypeId == (int)PostingEntryTypes.Manual;
        public bool IsZeroBalanceEntryType => EntryTypeId == (int)PostingEntryTypes.ZeroBalance;
        /// <summary>
        /// This flag reads only AmountSourceId, so only that setter raises its change.
        /// </summary>
        public bool IsManualAmountSource => AmountSourceId == (int)MassPostingAmountSource.OneTimeAmount;
        /// <summary>
        /// An amount can be typed in only for a manual entry with a one-time amount source.
        /// </summary>
        public bool IsAmountEnabled => IsManualEntryType && IsManualAmountSource;

        #endregion

        /// <summary>
        /// IsKey marks this as the class's only key column.
        /// </summary>
        private int _postingId;
        [DbColumn("id", IsKey = true)]
        public int PostingId
        {
            get => _postingId;
            set => SetValue(ref _postingId, value, nameof(PostingId));
        }

        private int _groupId;
        [DbColumn("group_id")]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value, nameof(GroupId));
        }

        private string _groupName;
        /// <summary>
        /// Flagged IgnoreOnUpdate, while GroupId above it is not.
        /// </summary>
        [DbColumn("group_name", IgnoreOnUpdate = true)]
        public string GroupName
        {
            get => _groupName;
            set => SetValue(ref _groupName, value, nameof(GroupName));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        private string _receiptBook;
        [DbColumn("receipt_book")]
        public string ReceiptBook
        {
            get => _receiptBook;
            set => SetValue(ref _receiptBook, value, nameof(ReceiptBook));
        }

        private int _postingTypeId;
        [DbColumn("posting_type_id")]
        public int PostingTypeId
        {
            get => _postingTypeId;
            set => SetValue(ref _postingTypeId, value, nameof(PostingTypeId));
        }

        private DateTime _datePosted;
        [DbColumn("date_posted")]
        public DateTime DatePosted
        {
            get => _datePosted;
            set => SetValue(ref _datePosted, value, nameof(DatePosted));
        }

        private DateTime _dateRecognized;
        [DbColumn("date_recognized")]
        public DateTime DateRecognized
        {
            get => _dateRecognized;
            set => SetValue(ref _dateRecognized, value, nameof(DateRecognized));
        }

        /// <summary>
        /// Nullable, so a run can carry no amount.
        /// </summary>
        private decimal? _amount;
        [DbColumn("amount")]
        public decimal? Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value, nameof(Amount));
        }

        private decimal? _amountEdit;
        /// <summary>
        /// Carries DirtyCheck but no DbColumn, so it is a separate editing value. Nothing in this
        /// class copies it to or from Amount.
        /// </summary>
        [DirtyCheck]
        public decimal? AmountEdit
        {
            get => _amountEdit;
            set => SetValue(ref _amountEdit, value, nameof(AmountEdit));
        }

        private int _paymentMethodId;
        /// <summary>
        /// The only int id in this class flagged ZeroIntIsNull.
        /// </summary>
        [DbColumn("payment_method_id", ZeroIntIsNull = true)]
        public int PaymentMethodId
        {
            get => _paymentMethodId;
            set => SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId));
        }

        private string _checkNumber;
        [DbColumn("check_number")]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value, nameof(CheckNumber));
        }

        private string _comments;
        [DbColumn("comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        private bool _isMarkForPrinting;
        /// <summary>
        /// Declared with DbType string, like the bool indicators of the other classes.
        /// </summary>
        [DbColumn("mark_printing_ind", DbType = typeof(string))]
        public bool IsMarkForPrinting
        {
            get => _isMarkForPrinting;
            set => SetValue(ref _isMarkForPrinting, value, nameof(IsMarkForPrinting));
        }

        /// <summary>
        /// The two zero-balance posting-type ids are plain ints without ZeroIntIsNull. Nothing in
        /// this class ties them to IsZeroBalanceEntryType.
        /// </summary>
        private int _zeroBalanceDebitPostingTypeId;
        [DbColumn("zero_posting_type_debit")]
        public int ZeroBalanceDebitPostingTypeId
        {
            get => _zeroBalanceDebitPostingTypeId;
            set => SetValue(ref _zeroBalanceDebitPostingTypeId, value, nameof(ZeroBalanceDebitPostingTypeId));
        }

        private int _zeroBalanceCreditPostingTypeId;
        [DbColumn("zero_posting_type_credit")]
        public int ZeroBalanceCreditPostingTypeId
        {
            get => _zeroBalanceCreditPostingTypeId;
            set => SetValue(ref _zeroBalanceCreditPostingTypeId, value, nameof(ZeroBalanceCreditPostingTypeId));
        }

        private int _entryTypeId;
        [DbColumn("entry_type_id")]
        public int EntryTypeId
        {
            get => _entryTypeId;
            set
            {
                // Returning early when SetValue returns false skips the extra notifications for an
                // assignment that did not change the id.
                if (!SetValue(ref _entryTypeId, value, nameof(EntryTypeId)))
                    return;

                // The three names raised here are exactly the calculated properties that read
                // EntryTypeId; IsManualAmountSource is left out because it reads only
                // AmountSourceId. For example, going from ZeroBalance to Manual with
                // AmountSourceId already OneTimeAmount turns IsZeroBalanceEntryType false and
                // turns IsManualEntryType and IsAmountEnabled true. All three notifications fire.
                RaisePropertyChanged(nameof(IsManualEntryType));
                RaisePropertyChanged(nameof(IsZeroBalanceEntryType));
                RaisePropertyChanged(nameof(IsAmountEnabled));
            }
        }

        private int _amountSourceId;
        [DbColumn("amount_source_id")]
        public int AmountSourceId
        {
            get => _amountSourceId;
            set
            {
                if (!SetValue(ref _amountSourceId, value, nameof(AmountSourceId)))
                    return;

                // Raises the two calculated properties that read AmountSourceId. A new property
                // that depends on either id needs a matching line in that id's setter. For
                // example, with a manual entry type, switching AmountSourceId away from
                // OneTimeAmount turns IsAmountEnabled false.
                RaisePropertyChanged(nameof(IsManualAmountSource));
                RaisePropertyChanged(nameof(IsAmountEnabled));
            }
        }
    }
}
