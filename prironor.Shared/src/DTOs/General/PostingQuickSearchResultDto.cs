/*
 * One row of a posting quick search, returned by the stored procedure that takes a from date, to
 * date, availability id and debit/credit indicator. Most mapped columns are flagged
 * IgnoreOnUpdate; only RecordId and AvailabilityId lack that flag. Besides the mapped columns, it
 * exposes FullName, an EmailAddress that is always empty, and a composed DisplayName. The grid
 * shows date, posting type, amount, method abbreviation, check number and associated name, while
 * the ids, method id and comments are hidden.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetPostingQuickSearch", new[] { "pvFromDate", "pvToDate", "pvAvailabilityId", "pvDebitCreditInd" })]
    public class PostingQuickSearchResultDto : DtoBase, IQuickSearchResultDto
    {
        private int _recordId;

        // FullName is a plain auto-property with no DbColumn attribute, and it is set without
        // SetValue.
        public string FullName { get; set; }

        private int _availabilityId;

        private int _paymentMethodId;

        private string _comments;

        private DateTime _datePosted;

        private string _postingTypeName;

        private decimal _amount;

        private string _paymentMethodAbbr;

        private string _checkNumber;

        private string _associatedToName;

        public PostingQuickSearchResultDto()
        { }

        [DbColumn("id", null, nameof(RecordId))]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        // This is always an empty string, since no column feeds it.
        public string EmailAddress => string.Empty;

        [DbColumn("avail_id", null, nameof(AvailabilityId))]
        [Browsable(false)]
        public int AvailabilityId
        {
            get => _availabilityId;
            set => SetValue(ref _availabilityId, value, nameof(AvailabilityId));
        }

        [DbColumn("method_id", null, nameof(PaymentMethodId), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int PaymentMethodId
        {
            get => _paymentMethodId;
            set => SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId));
        }

        [DbColumn("comments", null, nameof(Comments), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        // DatePosted is non-nullable, so DisplayName can always call ToShortDateString on it.
        [DbColumn("date_posted", null, nameof(DatePosted), IgnoreOnUpdate = true)]
        [DisplayName("Date Posted")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTimeShort)]
        public DateTime DatePosted
        {
            get => _datePosted;
            set => SetValue(ref _datePosted, value, nameof(DatePosted));
        }

        [DbColumn("posting_type_name", null, nameof(PostingTypeName), IgnoreOnUpdate = true)]
        [GridColumnWidth(130)]
        [DisplayName("Posting Type")]
        public string PostingTypeName
        {
            get => _postingTypeName;
            set => SetValue(ref _postingTypeName, value, nameof(PostingTypeName));
        }

        // The grid shows this with the Currency display type, but DisplayName prints the raw
        // decimal.
        [DbColumn("amount", null, nameof(Amount), IgnoreOnUpdate = true)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Currency)]
        [DisplayName("Amount")]
        public decimal Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value, nameof(Amount));
        }

        [DbColumn("method_abbr", null, nameof(PaymentMethodAbbr), IgnoreOnUpdate = true)]
        [DisplayName("Type")]
        [GridColumnWidth(80)]
        public string PaymentMethodAbbr
        {
            get => _paymentMethodAbbr;
            set => SetValue(ref _paymentMethodAbbr, value, nameof(PaymentMethodAbbr));
        }

        // The header comes from a translation keyword instead of a fixed DisplayName, unlike the
        // other visible columns.
        [DbColumn("check_number", null, nameof(CheckNumber), IgnoreOnUpdate = true)]
        [GridColumnWidth(90)]
        [TranslateDisplayName(TranslationKeyword.CheckNumber)]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value, nameof(CheckNumber));
        }

        [DbColumn("associated_to_name", null, nameof(AssociatedToName), IgnoreOnUpdate = true)]
        [DisplayName("Associated To")]
        [GridColumnWidth(140)]
        public string AssociatedToName
        {
            get => _associatedToName;
            set => SetValue(ref _associatedToName, value, nameof(AssociatedToName));
        }

        // Joins type, amount and short date with spaces. For example, type "Payment" with Amount
        // 25.00m gives "Payment 25.00 " followed by the date in the current culture's short
        // format. A null PostingTypeName leaves a leading space, and Amount is also formatted by
        // the current culture.
        public string DisplayName => $"{PostingTypeName} {Amount} {DatePosted.ToShortDateString()}";
    }
}
