/*
 * Lists a member's postings for one availability type, either member or sponsorship, and keeps
 * subtotal and total amounts current. Initialization captures the member ID, loads the postings
 * into both PostingList and the base class RecordList, and attaches a row-selection handler that
 * recalculates the totals. It then selects the first row. GetRecordCopy gives the base class a
 * template for a new posting taken from the selected one. SaveReady may broadcast member status
 * and date changes, honours a print-on-save receipt code, writes the selected posting and
 * refreshes the totals.
 */
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// View model for displaying a member's financial statements or sponsorship history
    /// </summary>
    public class MemberPostingsParentViewModel : MtListMaintParentViewModel<MemberPostingDto>
    {
        #region Private Fields

        /// <summary>
        /// Captured once in OnInitialize from the container's general data and used for new
        /// postings and update messages.
        /// </summary>
        private int _memberId;
        /// <summary>
        /// Picks both the posting query and the receipt report type.
        /// </summary>
        private readonly PostingAvailabilityType _availabilityType;
        private readonly IRemoteReportService _reportSvc;
        private decimal _subtotal;
        private decimal _total;
        private BindingList<MemberPostingDto> _postingList;

        #endregion

        #region Constructors

        public MemberPostingsParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData, PostingAvailabilityType availabilityType, IRemoteReportService reportSvc) : base(svcPkg)
        {
            // The `as` cast gives null for other container types, and OnInitialize dereferences
            // MemberData.
            MemberData = memberData as MemberDataContainer;
            _availabilityType = availabilityType;
            _reportSvc = reportSvc;
        }

        #endregion

        #region Public Properties

        private MemberDataContainer MemberData { get; }

        /// <summary>
        /// The subtotal value of the selected transactions
        /// </summary>
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { SetValue(ref _subtotal, value); }
        }

        /// <summary>
        /// The total value of all transactions in the list
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { SetValue(ref _total, value); }
        }

        /// <summary>
        /// List of postings
        /// </summary>
        public BindingList<MemberPostingDto> PostingList
        {
            get { return _postingList; }
            set { SetValue(ref _postingList, value); }
        }

        #endregion

        protected override IResult OnInitialize(object[] args)
        {
            _memberId = MemberData.GeneralData.MemberId;

            try
            {
                switch (_availabilityType)
                {
                    case PostingAvailabilityType.AvailableInMembers:
                        PostingList = DataSvc.GetCollection<MemberPostingDto>(_memberId, _availabilityType);
                        // RecordList is the base class list, so selection and totals work over
                        // this same collection.
                        RecordList = PostingList;
                        break;

                    case PostingAvailabilityType.AvailableInSponsorships:
                        PostingList = DataSvc.GetCollection<MemberPostingDto>(_memberId, _availabilityType);
                        RecordList = PostingList;
                        break;
                   
                    default:
                        // Any other availability type ends initialization with an error and loads
                        // no list.
                        return new AppError("Unknown availability type.");
                }
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // Totals are recalculated whenever the row selection changes.
            OnRowSelected += (e, p) => { SetTotals(); };
            // An empty or null list leaves nothing selected.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        /// <summary>
        /// Create a copy of the current posting selection to allow user additions and edits.
        /// </summary>
        protected override MemberPostingDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }
            else
            {
                var record = SelectedRecord.DeepClone();

                // Reset needed properties in case this was a copied posting already in the list.
                record.PostingId = 0;
                // PostingId 0 together with this flag marks the copy as a new posting.
                record.IsLinkedToDatabase = false;
                record.DatePosted = DateTime.Now;
                record.DateRecognized = DateTime.Now;
                record.CheckNumber = null;
                record.IsUpdateRecordStatus = false;
                // A copy starts as "N", so it prints at save only if the user changes the code to
                // "P".
                record.PrintReceiptCode = "N";
                record.IsRecordCopy = true;

                return record;
            }
        }

        public override void SaveReady()
        {
            if (_availabilityType == PostingAvailabilityType.AvailableInMembers)
            {
                SendMemberUpdateMessage();
            }

            // New postings take the member ID; stored postings keep theirs.
            if (!SelectedRecord.IsLinkedToDatabase)
            {
                SelectedRecord.MemberId = _memberId;
            }

            SelectedRecord.UpdatedDate = DateTime.Now;

            var printReceipt = false;
            // "P" requests printing on this save; it is reset to "N" before the update, so the
            // stored posting does not ask for printing again.
            if (SelectedRecord.PrintReceiptCode == "P")
            {
                printReceipt = true;
                SelectedRecord.PrintReceiptCode = "N";
            }

            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Printing happens only after a successful update.
            if (printReceipt)
            {
                PrintSelectedReceipt();
            }

            SetTotals();
        }

        public void PrintSelectedReceipt()
        {
            if (SelectedRecord == null)
            {
                return;
            }

            // A posting type that does not allow receipts gets a notification instead of a report.
            if (SelectedRecord.IsReceiptAllowedForPostingType)
            {
                switch (_availabilityType)
                {
                    case PostingAvailabilityType.AvailableInMembers:
                        _reportSvc.PrintReceiptReport(RemoteSystemReportEnum.MemberPostingReceipt, SelectedRecord.PostingId);
                        break;

                    case PostingAvailabilityType.AvailableInSponsorships:
                        _reportSvc.PrintReceiptReport(RemoteSystemReportEnum.SponsorshipPostingReceipt, SelectedRecord.PostingId);
                        break;
                }
            }
            else
            {
                Messenger.Default.Send(new NotificationOkMessage("The Posting Type on this record does not allow receipts."));
            }
        }

        private void SendMemberUpdateMessage()
        {
            if (_availabilityType != PostingAvailabilityType.AvailableInMembers)
            {
                return;
            }

            // Each value stays null unless the posting asks for that member field to change.
            int? statusId = null;
            DateTime? startDate = null;
            DateTime? endDate = null;

            if (SelectedRecord.IsUpdateRecordStatus)
            {
                statusId = SelectedRecord.StatusId;
            }

            if (SelectedRecord.UpdateRecordStartDate != null)
            {
                startDate = (DateTime)SelectedRecord.UpdateRecordStartDate;
            }

            if (SelectedRecord.UpdateRecordEndDate != null)
            {
                endDate = (DateTime)SelectedRecord.UpdateRecordEndDate;
            }

            // Example: with the status flag off, a start date set and no end date, the message
            // carries only the start date; if all three are null nothing is sent.
            if (statusId != null || startDate != null || endDate != null)
            {
                var message = new MemberUpdatesViaPostingMessage(_memberId, statusId, startDate, endDate);
                Messenger.Default.Send(message);
            }
        }

        private void SetTotals()
        {
            decimal subtotal = 0;

            if (SelectedRecordCount > 0)
            {
                // Example: selected rows of 10.00 and 15.50 give a subtotal of 25.50; with no
                // selection it stays 0.
                subtotal = SelectedRecords.Sum(item => item.Amount);
            }

            // Total always covers every row in the list, whatever is selected.
            var total = RecordList.Sum(p => p.Amount);

            Subtotal = subtotal;
            Total = total;
        }
    }
}
