/*
 * Loads the dues postings of the open workspace group into a binding list, which also serves as
 * the base class's record list, and keeps Total and Subtotal in step with it. OnInitialize must
 * run first, because it sets the group id, the list, the row-selection handler and the first
 * selection. Saving gives new records the group id, sends the record to the data service, prints a
 * receipt when one was requested and then recomputes the totals. Copies are cleared so they save
 * as new postings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Groups.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// The dues postings of the open group, with the total of the list and the
    /// subtotal of the selected rows.
    /// </summary>
    public class GroupPostingsParentViewModel : MtListMaintParentViewModel<GroupPostingDto>
    {
        #region Private Fields

        /// <summary>
        /// Set once in OnInitialize; unlinked postings take it on save.
        /// </summary>
        private int _groupId;
        private readonly IRemoteReportService _reportSvc;
        private decimal _subtotal;
        private decimal _total;
        private BindingList<GroupPostingDto> _postingList;

        #endregion

        #region Constructors

        public GroupPostingsParentViewModel(VmServicePkg svcPkg, GroupDataContainer groupData, IRemoteReportService reportSvc) : base(svcPkg)
        {
            GroupData = groupData;
            _reportSvc = reportSvc;
        }

        #endregion

        #region Public Properties

        private GroupDataContainer GroupData { get; }

        public decimal Subtotal
        {
            get => _subtotal;
            set => SetValue(ref _subtotal, value);
        }

        public decimal Total
        {
            get => _total;
            set => SetValue(ref _total, value);
        }

        public BindingList<GroupPostingDto> PostingList
        {
            get => _postingList;
            set => SetValue(ref _postingList, value);
        }

        #endregion

        protected override IResult OnInitialize(object[] args)
        {
            _groupId = GroupData.GetWorkspaceRecordId();

            try
            {
                PostingList = DataSvc.GetCollection<GroupPostingDto>(_groupId, (int)PostingAvailabilityType.GroupDues);
            }
            catch (Exception e)
            {
                // A failed load returns here before the list, handler or selection is set.
                return new DbError(e);
            }

            RecordList = PostingList;
            // Recomputes Subtotal whenever the row selection changes.
            OnRowSelected += (e, p) => { SetTotals(); };
            // Picks the first posting, or null when the list is empty.
            SelectedRecord = RecordList?.FirstOrDefault();
            SetTotals();

            return new Ok();
        }

        protected override GroupPostingDto GetRecordCopy()
        {
            if (SelectedRecord == null)
                return null;

            // Works on a deep clone so the selected row is left unchanged; the resets below make
            // the copy save as a new, unprinted posting dated now.
            var record = SelectedRecord.DeepClone();

            record.PostingId = 0;
            record.IsLinkedToDatabase = false;
            record.DatePosted = DateTime.Now;
            record.DateRecognized = DateTime.Now;
            record.CheckNumber = null;
            record.PrintReceiptCode = "N";
            record.IsRecordCopy = true;

            return record;
        }

        public override void SaveReady()
        {
            // Only records not yet in the database get the group id; saved ones keep theirs.
            if (!SelectedRecord.IsLinkedToDatabase)
                SelectedRecord.GroupId = _groupId;

            SelectedRecord.UpdatedDate = DateTime.Now;

            // "P" asks for a receipt once the posting is saved.
            var printReceipt = false;
            if (SelectedRecord.PrintReceiptCode == "P")
            {
                printReceipt = true;
                // Reset before Update so the stored code is "N" and a later save does not print
                // again.
                SelectedRecord.PrintReceiptCode = "N";
            }

            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
            {
                // Returning here skips the receipt and totals, so a failed save prints nothing.
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            if (printReceipt)
                PrintSelectedReceipt();

            SetTotals();
        }

        public override void SaveCompleted()
        {
            SetTotals();
        }

        public void PrintSelectedReceipt()
        {
            if (SelectedRecord == null)
                return;

            // Prints only when the posting type allows receipts; otherwise the user gets an OK
            // notification.
            if (SelectedRecord.IsReceiptAllowedForPostingType)
                _reportSvc.PrintReceiptReport(RemoteSystemReportEnum.GroupReceiptReport, SelectedRecord.PostingId);
            else
                Messenger.Default.Send(new NotificationOkMessage("The Posting Type on this record does not allow receipts."));
        }

        private void SetTotals()
        {
            // Example: two selected rows of 10.00 and 5.50 give a Subtotal of 15.50, and no
            // selection gives 0; Total is 0 when the list is null.
            Subtotal = SelectedRecordCount > 0 ? SelectedRecords.Sum(item => item.Amount) : 0;
            Total = RecordList?.Sum(p => p.Amount) ?? 0;
        }
    }
}
