/*
 * Lists posting types, builds editable copies, and merges selected records. A copy is a deep clone
 * reset to a new, non-default, unlinked record. A merge first passes ValidateMerge, then the
 * selected records and the full list go to the merge service, with a message shown on success.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class PostingTypeParentViewModel : MtSystemListParentViewModel<PostingTypeListDto>
    {
        private readonly IMergeService _mergeSvc;
        #region Lifecycle
        public PostingTypeParentViewModel(VmServicePkg svcPkg, IMergeService mergeSvc) : base(svcPkg)
        {
            _mergeSvc = mergeSvc;
        }
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<PostingTypeListDto>(0);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // A data-access exception was already returned as DbError, and an empty list leaves
            // nothing selected.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        #endregion
        protected override PostingTypeListDto GetRecordCopy()
        {
            if (SelectedRecord == null) return null;

            // A deep clone keeps edits to the copy from changing the selected record.
            var rec = AgileObjects.AgileMapper.Mapper.DeepClone(SelectedRecord);
            // Clearing the id, default flag and link makes the copy save as a new, non-default
            // record. The "*" prefix turns "Dues" into "*Dues".
            rec.PostingTypeId = 0;
            rec.IsDefault = false;
            rec.IsLinkedToDatabase = false;
            rec.PostingTypeName = $"*{rec.PostingTypeName}";

            return rec;
        }
        public override void MergeRecords()
        {
            if (ValidateMerge() == false) return;

            var result = _mergeSvc.MergeRecords(SelectedRecords, RecordList, SystemListEnum.POSTING_TYPE);
            // A cancelled merge returns silently with no message.
            if (result.IsCancel) return;
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            Messenger.Default.Send(new NotificationOkMessage("Merge Completed"));
        }
        public override void SaveCompleted()
        {
        }
        #region Private
        private bool ValidateMerge()
        {

            // Each flag is only ever 0 or 1, so the sums below count distinct kinds present, not
            // records.
            int debitFound = 0;
            int creditFound = 0;

            int statementOnly = 0;
            int onRegForm = 0;
            int onReportForm = 0;
            int accountsOnly = 0;

            foreach (var rec in SelectedRecords)
            {
                if (rec.IsDebitPostingType) debitFound = 1;
                // Each record sets exactly one of the debit or credit flags.
                if (rec.IsDebitPostingType == false) creditFound = 1;

                // Availability values outside these four cases set no flag and do not count toward
                // the mix check.
                switch (rec.AvailabilityId)
                {
                    case (int)PostingAvailabilityEnum.ACCOUNTS_ONLY: accountsOnly = 1; break;
                    case (int)PostingAvailabilityEnum.ON_PAYMENT_FORM: onRegForm = 1; break;
                    case (int)PostingAvailabilityEnum.ON_REPORT_FORM: onReportForm = 1; break;
                    case (int)PostingAvailabilityEnum.STATEMENT_ONLY: statementOnly = 1; break;
                }
            }

            // A sum of 2 means both debits and credits are selected.
            if (debitFound + creditFound > 1)
            {
                Messenger.Default.Send(new NotificationWarningMessage($"Debits and Credits cannot be merged. The selected records must be all credits or all debits."));
                return false;
            }

            // One ACCOUNTS_ONLY record and one STATEMENT_ONLY record sum to 2 and are rejected. An
            // empty selection passes both checks.
            if (statementOnly + onRegForm + onReportForm + accountsOnly > 1)
            {
                Messenger.Default.Send(new NotificationWarningMessage($"Posting types with differing availability cannot be merged."));
                return false;
            }
            return true;
        }
        #endregion
    }
}
