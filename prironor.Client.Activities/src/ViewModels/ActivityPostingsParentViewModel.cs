/*
 * Lists the postings of every attendee of the open activity and keeps a list total and a subtotal
 * of the selected rows. OnInitialize reads the activity id from the shared container, loads the
 * postings and hands them to the base list as RecordList. It then hooks row selection to recompute
 * the totals. Saving the selected record stamps it, updates the database and prints a receipt when
 * the record asked for one. GetRecordCopy gives the base class a clone prepared as a new, unsaved
 * posting.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Activities.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// The postings of every attendee of the open activity, with the total of the list and the
    /// subtotal of the selected rows.
    /// </summary>
    public class ActivityPostingsParentViewModel : MtListMaintParentViewModel<ActivityPostingDto>
    {
        #region Private Fields

        /// <summary>
        /// Read once in OnInitialize and stamped on new postings in SaveReady.
        /// </summary>
        private int _activityId;
        private readonly IRemoteReportService _reportSvc;
        private decimal _subtotal;
        private decimal _total;
        private BindingList<ActivityPostingDto> _postingList;

        #endregion

        #region Constructors

        public ActivityPostingsParentViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData, IRemoteReportService reportSvc) : base(svcPkg)
        {
            ActivityData = activityData;
            _reportSvc = reportSvc;
        }

        #endregion

        #region Public Properties

        private ActivityDataContainer ActivityData { get; }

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

        public BindingList<ActivityPostingDto> PostingList
        {
            get => _postingList;
            set => SetValue(ref _postingList, value);
        }

        #endregion

        protected override IResult OnInitialize(object[] args)
        {
            _activityId = ActivityData.GetWorkspaceRecordId();

            try
            {
                // No attendance id: the postings of every attendee of the activity.
                PostingList = DataSvc.GetCollection<ActivityPostingDto>(_activityId, null);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // RecordList and PostingList are the same list, so totals follow rows the base class
            // adds or removes.
            RecordList = PostingList;
            // Each OnInitialize call adds another handler to OnRowSelected.
            OnRowSelected += (e, p) => { SetTotals(); };
            // The first row, or null for an empty or null list, is selected before the first
            // totals are computed.
            SelectedRecord = RecordList?.FirstOrDefault();
            SetTotals();

            return new Ok();
        }

        protected override ActivityPostingDto GetRecordCopy()
        {
            if (SelectedRecord == null)
                return null;

            // The clone keeps the amount and other posting details. Its id becomes 0 and it is not
            // linked to the database, so saving it makes a new posting. Its dates are today, its
            // check number is cleared and no receipt is asked for.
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
            // Only a posting not yet in the database takes the open activity's id; a saved posting
            // keeps its own.
            if (!SelectedRecord.IsLinkedToDatabase)
                SelectedRecord.ActivityId = _activityId;

            SelectedRecord.UpdatedDate = DateTime.Now;

            // "P" asks for a receipt once the posting is saved.
            var printReceipt = false;
            if (SelectedRecord.PrintReceiptCode == "P")
            {
                printReceipt = true;
                // The code is set back to "N" before the update, so the saved posting does not ask
                // for another receipt.
                SelectedRecord.PrintReceiptCode = "N";
            }

            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // Printing waits for a successful update; on an error the method returns first, so no
            // receipt is printed and the totals are not recomputed.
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

            // A posting type that does not allow receipts gets a notice instead of a report.
            if (SelectedRecord.IsReceiptAllowedForPostingType)
                _reportSvc.PrintReceiptReport(RemoteSystemReportEnum.ActivityReceiptReport, SelectedRecord.PostingId);
            else
                Messenger.Default.Send(new NotificationOkMessage("The Posting Type on this record does not allow receipts."));
        }

        private void SetTotals()
        {
            // Example: rows of 10.00, 25.50 and -5.00 with the first two selected give Subtotal
            // 35.50 and Total 30.50. With nothing selected the subtotal is 0, and a null list
            // makes the total 0.
            Subtotal = SelectedRecordCount > 0 ? SelectedRecords.Sum(item => item.Amount) : 0;
            Total = RecordList?.Sum(p => p.Amount) ?? 0;
        }
    }
}
