/*
 * Serves as the shared base of posting records; ActivityPostingDto inherits its columns and adds
 * its own links. Every column goes through SetValue. The posting type and payment method names are
 * read for display and marked IgnoreOnUpdate, while their ids sit hidden beside them. The Amount
 * setter keeps AmountEdit equal to the unsigned amount. IsMarkForReceipt is true only when
 * PrintReceiptCode is exactly "Y"; "y", "N" or null give false.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// Base for posting records (dues, donations, activity and group postings): type, dates, amount,
    /// payment details and receipt. AmountEdit is the amount as typed, without the posting type's sign.
    /// </summary>
    public class PostingDto : DtoBase, IPostingDto, Interfaces.Dtos.IPostingImportDto
    {
        private int _postingId;
        /// <summary>
        /// PostingId maps the id key column, and a new posting holds 0 until a key is assigned.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int PostingId
        {
            get => _postingId;
            set => SetValue(ref _postingId, value, nameof(PostingId));
        }

        private int _postingTypeId;
        [DbColumn("posting_type_id")]
        [Browsable(false)]
        public int PostingTypeId
        {
            get => _postingTypeId;
            set => SetValue(ref _postingTypeId, value, nameof(PostingTypeId));
        }

        private string _postingTypeName;
        /// <summary>
        /// PostingTypeName is shown under Type and marked IgnoreOnUpdate; PostingTypeId is the
        /// hidden value beside it.
        /// </summary>
        [DbColumn("posting_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Type")]
        public string PostingTypeName
        {
            get => _postingTypeName;
            set => SetValue(ref _postingTypeName, value, nameof(PostingTypeName));
        }

        private DateTime _datePosted;
        /// <summary>
        /// DatePosted and DateRecognized are separate mapped dates, and this class does not check
        /// one against the other.
        /// </summary>
        [DbColumn("date_posted")]
        [DisplayName("Posted")]
        public DateTime DatePosted
        {
            get => _datePosted;
            set => SetValue(ref _datePosted, value, nameof(DatePosted));
        }

        private DateTime _dateRecognized;
        [DbColumn("date_recognized")]
        [DisplayName("Recognized")]
        public DateTime DateRecognized
        {
            get => _dateRecognized;
            set => SetValue(ref _dateRecognized, value, nameof(DateRecognized));
        }

        private decimal _amount;
        [DbColumn("amount")]
        [DisplayName("Amount")]
        public decimal Amount
        {
            get => _amount;
            // A loaded or signed amount is edited unsigned.
            set { SetValue(ref _amount, value, nameof(Amount)); _amountEdit = Math.Abs(value); }
        }

        private decimal _amountEdit;
        /// <summary>
        /// Setting AmountEdit leaves Amount unchanged. AmountEdit has no DbColumn, is hidden, and
        /// is marked DirtyCheck.
        /// </summary>
        [DirtyCheck]
        [Browsable(false)]
        public decimal AmountEdit
        {
            get => _amountEdit;
            set => SetValue(ref _amountEdit, value, nameof(AmountEdit));
        }

        private int _paymentMethodId;
        /// <summary>
        /// PaymentMethodId is flagged ZeroIntIsNull and is shown through PaymentMethodName, which
        /// is marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("method_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int PaymentMethodId
        {
            get => _paymentMethodId;
            set => SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId));
        }

        private string _paymentMethodName;
        [DbColumn("method_name", IgnoreOnUpdate = true)]
        [DisplayName("Method")]
        public string PaymentMethodName
        {
            get => _paymentMethodName;
            set => SetValue(ref _paymentMethodName, value, nameof(PaymentMethodName));
        }

        private string _checkNumber;
        [DbColumn("check_number")]
        [DisplayName("Check #")]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value, nameof(CheckNumber));
        }

        private string _comments;
        [DbColumn("comments")]
        [DisplayName("Comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        private string _privateComments;
        [DbColumn("private_comments")]
        [Browsable(false)]
        public string PrivateComments
        {
            get => _privateComments;
            set => SetValue(ref _privateComments, value, nameof(PrivateComments));
        }

        private string _printReceiptCode;
        /// <summary>
        /// PrintReceiptCode stays the raw string of print_receipt_ind, unlike the indicators mapped
        /// to bool with DbType string; IsMarkForReceipt reads it.
        /// </summary>
        [DbColumn("print_receipt_ind")]
        [Browsable(false)]
        public string PrintReceiptCode
        {
            get => _printReceiptCode;
            set => SetValue(ref _printReceiptCode, value, nameof(PrintReceiptCode));
        }

        private int? _receiptNumber;
        /// <summary>
        /// ReceiptNumber is nullable, so a posting can hold null here instead of a number.
        /// </summary>
        [DbColumn("receipt_nbr")]
        [DisplayName("Receipt #")]
        public int? ReceiptNumber
        {
            get => _receiptNumber;
            set => SetValue(ref _receiptNumber, value, nameof(ReceiptNumber));
        }

        private string _receiptBook;
        [DbColumn("receipt_book")]
        [Browsable(false)]
        public string ReceiptBook
        {
            get => _receiptBook;
            set => SetValue(ref _receiptBook, value, nameof(ReceiptBook));
        }

        private bool _isReceiptAllowedForPostingType;
        /// <summary>
        /// A string-typed indicator exposed as bool and marked IgnoreOnUpdate; it comes with the
        /// row but is not part of the update.
        /// </summary>
        [DbColumn("gen_receipt_ind", DbType = typeof(string), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public bool IsReceiptAllowedForPostingType
        {
            get => _isReceiptAllowedForPostingType;
            set => SetValue(ref _isReceiptAllowedForPostingType, value, nameof(IsReceiptAllowedForPostingType));
        }

        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        /// <summary>
        /// "Y" marks the posting for receipt printing.
        /// </summary>
        [Browsable(false)]
        public bool IsMarkForReceipt => PrintReceiptCode == "Y";

        /// <summary>
        /// IsDeleted and IsRecordCopy have no DbColumn attribute; they are flags on the object
        /// alone.
        /// </summary>
        [Browsable(false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// True for a posting copied from another one and not saved yet.
        /// </summary>
        [Browsable(false)]
        public bool IsRecordCopy { get; set; }
    }
}
