/*
 * Holds the account statement options edited through IReportSettingsMaintDto. No stored-procedure
 * or DbColumn attributes appear, so loading and saving happen outside this class. Every property
 * carries DirtyCheck and sets through DtoBase.SetValue.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the member account statement: balance forward, remittance slip, free text and return
    /// address.
    /// </summary>
    public class AccountStatementMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showBalanceForward;
        [DirtyCheck]
        public bool ShowBalanceForward
        {
            get => _showBalanceForward;
            set => SetValue(ref _showBalanceForward, value);
        }

        /// <summary>
        /// A non-nullable DateTime, so it always holds a value, even while ShowBalanceForward is
        /// false; nothing in this class links the two.
        /// </summary>
        private DateTime _balanceForwardDate;
        /// <summary>
        /// Postings before this date are summed into one balance line.
        /// </summary>
        [DirtyCheck]
        public DateTime BalanceForwardDate
        {
            get => _balanceForwardDate;
            set => SetValue(ref _balanceForwardDate, value);
        }

        private bool _showFriendsFamily;
        [DirtyCheck]
        public bool ShowFriendsFamily
        {
            get => _showFriendsFamily;
            set => SetValue(ref _showFriendsFamily, value);
        }

        /// <summary>
        /// ShowRemittance is stored apart from the RemitTagLine and RemitReturnAddress texts;
        /// clearing the flag leaves those texts in place.
        /// </summary>
        private bool _showRemittance;
        [DirtyCheck]
        public bool ShowRemittance
        {
            get => _showRemittance;
            set => SetValue(ref _showRemittance, value);
        }

        private string _remitTagLine;
        [DirtyCheck]
        public string RemitTagLine
        {
            get => _remitTagLine;
            set => SetValue(ref _remitTagLine, value);
        }

        private string _remitReturnAddress;
        [DirtyCheck]
        public string RemitReturnAddress
        {
            get => _remitReturnAddress;
            set => SetValue(ref _remitReturnAddress, value);
        }

        /// <summary>
        /// ReturnAddress and the two free-form texts are unchecked strings, with no required mark
        /// or length limit set here.
        /// </summary>
        private string _returnAddress;
        [DirtyCheck]
        public string ReturnAddress
        {
            get => _returnAddress;
            set => SetValue(ref _returnAddress, value);
        }

        private string _freeformTop;
        [DirtyCheck]
        public string FreeformTop
        {
            get => _freeformTop;
            set => SetValue(ref _freeformTop, value);
        }

        private string _freeformBottom;
        [DirtyCheck]
        public string FreeformBottom
        {
            get => _freeformBottom;
            set => SetValue(ref _freeformBottom, value);
        }

        #endregion Properties
    }
}
