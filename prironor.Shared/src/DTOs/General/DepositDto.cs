/*
 * Holds one deposit, listed without parameters and saved through its own modify procedure. Its
 * number, date, amount and updated date are columns. The key is hidden from the grid, and the
 * others carry DisplayName headers except the hidden updated date. It does not implement
 * IDtoRemote, so it has no IsDeleted or PlaceholderGuid. Its postings sit in DetailList, which has
 * no initializer and is null until assigned, unlike AddressDto's list.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A bank deposit: its number, date, total and the postings deposited.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetDeposits")]
    [StoredProcedureUpdate("sp_SYS_ModifyDeposit")]
    public class DepositDto : DtoBase
    {
        private int _depositId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int DepositId
        {
            get => _depositId;
            set => SetValue(ref _depositId, value, nameof(DepositId));
        }

        private int _depositNumber;
        [DbColumn("deposit_number")]
        [DisplayName("Deposit #")]
        public int DepositNumber
        {
            get => _depositNumber;
            set => SetValue(ref _depositNumber, value, nameof(DepositNumber));
        }

        private DateTime _depositDate;
        [DbColumn("deposit_date")]
        [DisplayName("Date")]
        public DateTime DepositDate
        {
            get => _depositDate;
            set => SetValue(ref _depositDate, value, nameof(DepositDate));
        }

        private decimal _amount;
        /// <summary>
        /// Read and saved as its own column; this class does not sum it from the amounts in
        /// DetailList.
        /// </summary>
        [DbColumn("amount")]
        [DisplayName("Amount")]
        public decimal Amount
        {
            get => _amount;
            set => SetValue(ref _amount, value, nameof(Amount));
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
        /// The postings of this deposit, loaded on demand.
        /// </summary>
        [Browsable(false)]
        public BindingList<DepositDetailDto> DetailList { get; set; }
    }
}
