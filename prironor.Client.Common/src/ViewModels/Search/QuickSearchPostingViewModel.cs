/*
 * Runs a quick search over postings. SetupLists loads the availability-type and debit/credit
 * picklists, puts an "(Any)" entry first in each and calls Reset to select those entries. Search
 * then turns the selections and the optional date range into query arguments and hands the
 * returned rows to the grid.
 */
using System;
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Exceptions;
using System.ComponentModel;
using System.Collections.Generic;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Client.Common.ViewModels.Search
{
    public class QuickSearchPostingViewModel<T> : QuickSearchMemberViewModel<T> where T : class, IQuickSearchResultDto, new()
    {
        public DateTime? FromDate
        {
            get => _fromDate;
            set => SetValue(ref _fromDate, value);
        }
        /// <summary>
        /// Stays null after Reset. Search passes both dates to the data service unchanged, and both
        /// being null is one condition for the no-criteria prompt.
        /// </summary>
        private DateTime? _fromDate;

        public DateTime? ToDate
        {
            get => _toDate;
            set => SetValue(ref _toDate, value);
        }
        private DateTime? _toDate;

        public BindingList<PostingAvailabilityTypeListDto> AvailabilityTypeList
        {
            get => _availabilityTypeList;
            set => SetValue(ref _availabilityTypeList, value);
        }
        private BindingList<PostingAvailabilityTypeListDto> _availabilityTypeList;

        public PostingAvailabilityTypeListDto SelectedAvailabilityType
        {
            get => _selectedAvailabilityType;
            set => SetValue(ref _selectedAvailabilityType, value);
        }
        private PostingAvailabilityTypeListDto _selectedAvailabilityType;

        public BindingList<DebitCreditOptionDto> DebitCreditList
        {
            get => _debitCreditList;
            set => SetValue(ref _debitCreditList, value);
        }
        private BindingList<DebitCreditOptionDto> _debitCreditList;

        public DebitCreditOptionDto SelectedDebitCredit
        {
            get => _selectedDebitCredit;
            set => SetValue(ref _selectedDebitCredit, value);
        }
        private DebitCreditOptionDto _selectedDebitCredit;

        public QuickSearchPostingViewModel(VmServicePkg svcPkg) : base(svcPkg, QuickSelectTypeEnum.Posting) { }

        /// <summary>
        /// Looks up the defaults by the values SetupLists gives the inserted "(Any)" entries, -1
        /// for availability and "B" for debit/credit, so it is meaningful only once SetupLists has
        /// filled the lists.
        /// </summary>
        public override void Reset()
        {
            SelectedAvailabilityType = DropDownSvc.GetSystemListRecordOrSpecific(-1, AvailabilityTypeList, -1);
            SelectedDebitCredit = DropDownSvc.GetComboBoxStringListRecordOrSpecific("B", DebitCreditList, "B");
            FromDate = null;
            ToDate = null;
        }

        public override void Search()
        {
            // Earlier selections are dropped before new rows arrive; the null-conditional call
            // lets a search run when no selection list exists.
            SelectedRecords?.Clear();

            // Set the criteria that the user has entered
            int? availabilityId = null;
            string debitCreditChoice = "B";

            // The "(Any)" entry carries -1, which maps to a null id so no availability filter is
            // sent; debit/credit falls back to "B" when nothing is selected.
            if (SelectedAvailabilityType != null && SelectedAvailabilityType.AvailabilityId != -1) { availabilityId = SelectedAvailabilityType.AvailabilityId; }
            if (SelectedDebitCredit != null) { debitCreditChoice = SelectedDebitCredit.DataValue; }
            // With every criterion at its default, as after Reset (no dates, availability id null,
            // debit/credit "B" or unselected), the user is asked through InputSvc whether to run
            // unfiltered, and a false answer returns before any query.
            if (!FromDate.HasValue && !ToDate.HasValue && (!availabilityId.HasValue || availabilityId.Value == -1) && (SelectedDebitCredit == null || SelectedDebitCredit.DataValue == "B"))
            {
                if (!InputSvc.SearchWithoutCriteria("posting")) { return; }
            }

            try
            {
                // Busy mode is ended in finally, so a failing query still clears it; the exception
                // goes to ExceptionSvc and no rows are added when the query throws.
                SetBusyOn(true);
                var listOfSearchResults = new List<T>();

                var results = DataSvc.GetCollection<T>(FromDate, ToDate, availabilityId, debitCreditChoice);
                foreach(var result in results)
                {
                    listOfSearchResults.Add(result);
                }
                AddResultsToGrid(listOfSearchResults);
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); }
            finally { SetBusyOff(); }
        }

        public override IResult SetupLists()
        {
            try
            {
                // If either load throws, a DbError is returned before the "(Any)" entries are
                // added or Reset runs, so the selections keep their previous values.
                AvailabilityTypeList = DataSvc.GetCollection<PostingAvailabilityTypeListDto>();
                DebitCreditList = DataSvc.GetCollection<DebitCreditOptionDto>();
            }
            catch (Exception ex) { return new DbError(ex); }

            DropDownSvc.AddListItem(AvailabilityTypeList, "(Any)", -1, true, DropdownListPosition.First);
            DropDownSvc.AddListItem(DebitCreditList, "(Any)", "B", true, DropdownListPosition.First);

            Reset();
            return new Ok();
        }
    }
    /// <summary>
    /// Adds nothing of its own; the caller chooses the quick select type that the posting variant
    /// fixes to Posting.
    /// </summary>
    public class QuickSearchAttendeeViewModel<T> : QuickSearchMemberViewModel<T> where T : class, IQuickSearchResultDto, new()
    {
        public QuickSearchAttendeeViewModel(VmServicePkg svcPkg, QuickSelectTypeEnum quickSelectType) : base(svcPkg, quickSelectType) { }
    }
}
