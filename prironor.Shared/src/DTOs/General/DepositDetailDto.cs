/*
 * Holds one posting included in a deposit. It is read per deposit id and saved through its own
 * modify procedure. The key, the deposit and posting links and the updated date are the only
 * columns not marked IgnoreOnUpdate. The date, name, type, method, check number, amount and
 * comments are read along with the link. Id and housekeeping members carry Browsable(false), while
 * the rest show under DisplayName headers. IsDeleted and PlaceholderGuid meet IDtoRemote without
 * columns.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// One posting included in a deposit.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetDepositDetails", "pvDeposit_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyDepositDetail")]
    public class DepositDetailDto : DtoBase, IDtoRemote
    {
        private int _depositDetailId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int DepositDetailId
        {
            get => _depositDetailId;
            set => SetValue(ref _depositDetailId, value, nameof(DepositDetailId));
        }

        private int _depositId;
        [DbColumn("deposit_id")]
        [Browsable(false)]
        public int DepositId
        {
            get => _depositId;
            set => SetValue(ref _depositId, value, nameof(DepositId));
        }

        private int _postingId;
        /// <summary>
        /// Together with DepositId this links a posting to a deposit. These two, the key and
        /// UpdatedDate are the mapped values the modify procedure is not told to skip.
        /// </summary>
        [DbColumn("posting_id")]
        [Browsable(false)]
        public int PostingId
        {
            get => _postingId;
            set => SetValue(ref _postingId, value, nameof(PostingId));
        }

        private int _availabilityId;
        /// <summary>
        /// Hidden from the grid and marked IgnoreOnUpdate, as is the method id below; both are
        /// available to code but never shown.
        /// </summary>
        [DbColumn("avail_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AvailabilityId
        {
            get => _availabilityId;
            set => SetValue(ref _availabilityId, value, nameof(AvailabilityId));
        }

        private int _paymentMethodId;
        [DbColumn("method_id", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int PaymentMethodId
        {
            get => _paymentMethodId;
            set => SetValue(ref _paymentMethodId, value, nameof(PaymentMethodId));
        }

        private DateTime _datePosted;
        [DbColumn("date_posted", IgnoreOnUpdate = true)]
        [DisplayName("Posted")]
        public DateTime DatePosted
        {
            get => _datePosted;
            set => SetValue(ref _datePosted, value, nameof(DatePosted));
        }

        private string _associatedToName;
        [DbColumn("associated_to_name", IgnoreOnUpdate = true)]
        [DisplayName("Name")]
        public string AssociatedToName
        {
            get => _associatedToName;
            set => SetValue(ref _associatedToName, value, nameof(AssociatedToName));
        }

        private string _postingTypeName;
        [DbColumn("posting_type_name", IgnoreOnUpdate = true)]
        [DisplayName("Type")]
        public string PostingTypeName
        {
            get => _postingTypeName;
            set => SetValue(ref _postingTypeName, value, nameof(PostingTypeName));
        }

        private string _paymentMethodAbbr;
        [DbColumn("method_abbr", IgnoreOnUpdate = true)]
        [DisplayName("Method")]
        public string PaymentMethodAbbr
        {
            get => _paymentMethodAbbr;
            set => SetValue(ref _paymentMethodAbbr, value, nameof(PaymentMethodAbbr));
        }

        private string _checkNumber;
        [DbColumn("check_number", IgnoreOnUpdate = true)]
        [DisplayName("Check #")]
        public string CheckNumber
        {
            get => _checkNumber;
            set => SetValue(ref _checkNumber, value, nameof(CheckNumber));
        }

        private decimal _amount;
        /// <summary>
        /// Decimal, so sums keep exact cents: three postings of 10.10 add to exactly 30.30. It is
        /// marked IgnoreOnUpdate, and DepositDto.Amount is a column of its own, not computed here
        /// from these values.
        /// </summary>
        [DbColumn("amount", IgnoreOnUpdate = true)]
        [DisplayName("Amount")]
        public decimal Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value, nameof(Amount));
        }

        private string _comments;
        [DbColumn("comments", IgnoreOnUpdate = true)]
        [DisplayName("Comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }

        private DateTime _updatedDate;
        /// <summary>
        /// Read and saved like the link columns, but kept out of the grid.
        /// </summary>
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        /// <summary>
        /// Browsable(false) keeps this and PlaceholderGuid out of the grid; neither one has a
        /// column or goes through SetValue.
        /// </summary>
        [Browsable(false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Generated once per instance, so detail rows added before saving, whose key is still 0,
        /// still have distinct values.
        /// </summary>
        [Browsable(false)]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();
    }
}
