/*
 * Edits one status interest record. It loads the status, posting type, compounding period, month
 * and day lists once at initialization. Each selection setter copies the chosen item's id, and for
 * all but the day also its name, into RecordToEdit unless IsInitializing is true or the value is
 * null. The compounding period also decides which accrual month and day inputs are visible.
 * SaveChanges checks permission and duplicates, then writes the record through DataSvc.Update.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StatusInterestChildViewModel : MtSystemListChildViewModel<StatusInterestListDto>
    {
        bool _isStatusEnabled;
        BindingList<StatusCodeListDto> _statusList;
        StatusCodeListDto _selectedStatus;
        BindingList<PostingTypeListDto> _postingTypeList;
        PostingTypeListDto _selectedPostingType;
        BindingList<CompoundingPeriodDto> _compoundingPeriods;
        CompoundingPeriodDto _selectedCompoundingPeriod;
        BindingList<MonthListDto> _monthList;
        MonthListDto _selectedMonth;
        BindingList<DayListDto> _dayList;
        DayListDto _selectedDay;

        public StatusInterestChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {

        }

        /// <summary>
        /// Visibility depends only on the compounding period id. Id 3 shows both month and day, id
        /// 2 shows only the day, and any other id or no selection shows neither. The label shows
        /// whenever either input does.
        /// </summary>
        public bool IsAccrualMonthVisible { get => SelectedCompoundingPeriod?.CompoundingPeriodId == 3; }
        public bool IsAccrualDayVisible { get => SelectedCompoundingPeriod?.CompoundingPeriodId == 2 || SelectedCompoundingPeriod?.CompoundingPeriodId == 3; }
        public bool IsAccrualLabelVisible { get => IsAccrualDayVisible || IsAccrualMonthVisible; }

        /// <summary>
        /// SetupRecord sets this, and it is true only for new records.
        /// </summary>
        public bool IsStatusEnabled { get => _isStatusEnabled; set => SetValue(ref _isStatusEnabled, value); }

        public BindingList<StatusCodeListDto> StatusList { get => _statusList; set => SetValue(ref _statusList, value); }
        public StatusCodeListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                SetValue(ref _selectedStatus, value);
                // Null values and selections made while IsInitializing is true change only the
                // displayed choice, not RecordToEdit; Reset relies on this.
                if (IsInitializing || value == null) return;
                RecordToEdit.StatusId = value.StatusId;
                RecordToEdit.StatusName = value.StatusName;
            }
        }
        public BindingList<PostingTypeListDto> PostingTypeList { get => _postingTypeList; set => SetValue(ref _postingTypeList, value); }
        public PostingTypeListDto SelectedPostingType
        {
            get => _selectedPostingType;
            set
            {
                SetValue(ref _selectedPostingType, value);
                if (IsInitializing || value == null) return;
                RecordToEdit.PostingTypeId = value.PostingTypeId;
                RecordToEdit.PostingTypeName = value.PostingTypeName;
            }
        }
        public BindingList<CompoundingPeriodDto> CompoundingPeriods { get => _compoundingPeriods; set => SetValue(ref _compoundingPeriods, value); }
        public CompoundingPeriodDto SelectedCompoundingPeriod
        {
            get => _selectedCompoundingPeriod;
            set
            {
                SetValue(ref _selectedCompoundingPeriod, value);
                // The three visibility notifications come after the guard, so they are not raised
                // while initializing or when the selection is cleared.
                if (IsInitializing || value == null) return;
                RecordToEdit.CompoundingPeriodId = value.CompoundingPeriodId;
                RecordToEdit.CompoundingPeriodName = value.PeriodName;
                RaisePropertyChanged("IsAccrualMonthVisible");
                RaisePropertyChanged("IsAccrualDayVisible");
                RaisePropertyChanged("IsAccrualLabelVisible");
            }
        }
        public BindingList<MonthListDto> MonthList { get => _monthList; set => SetValue(ref _monthList, value); }
        public MonthListDto SelectedMonth
        {
            get => _selectedMonth;
            set
            {
                SetValue(ref _selectedMonth, value);
                if (IsInitializing || value == null) return;
                RecordToEdit.AccrualMonth = value.MonthId;
                RecordToEdit.AccrualMonthName = value.MonthName;
            }
        }
        public BindingList<DayListDto> DayList { get => _dayList; set => SetValue(ref _dayList, value); }
        public DayListDto SelectedDay
        {
            get => _selectedDay;
            set
            {
                SetValue(ref _selectedDay, value);
                if (IsInitializing || value == null) return;
                // Only the id is copied here, while the other setters also copy a name.
                RecordToEdit.AccrualDay = value.DayId;
            }
        }

        #region Base Implementation
        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) return result;

            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // There are no extra confirmation prompts here. A failed Update is reported through
            // HandleErrorResult and edit mode stays on.
            if (!IsSaveAllowed) return false;

            if (!CheckForDuplicate(false)) return false;

            var result = DataSvc.Update(RecordToEdit);

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;
            return true;
        }

        protected override void Reset()
        {
            // The setters ignore null, so this clears only the selections and keeps RecordToEdit's
            // values.
            SelectedStatus = null;
            SelectedPostingType = null;
            SelectedCompoundingPeriod = null;
            SelectedMonth = null;
            SelectedDay = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                StatusList = DataSvc.GetCollection<StatusCodeListDto>();
                // Only the first status flagged IsDeleteStatus is removed, so it cannot be picked
                // for an interest rule. If no status is flagged, the list stays whole.
                var currentStatus = StatusList.FirstOrDefault(p => p.IsDeleteStatus == true);
                if (currentStatus != null) StatusList.Remove(currentStatus);
                // Posting types are fetched with the argument 1, then narrowed to those with
                // IsDebitPostingType true in a new BindingList.
                var postingTypes = DataSvc.GetCollection<PostingTypeListDto>(1);
                PostingTypeList = new BindingList<PostingTypeListDto>(postingTypes.Where(p => p.IsDebitPostingType == true).ToList());
                CompoundingPeriods = DataSvc.GetCollection<CompoundingPeriodDto>();
                MonthList = DataSvc.GetCollection<MonthListDto>();
                DayList = DataSvc.GetCollection<DayListDto>();
            }
            catch (Exception ex) { return new DbError(ex); }
            return new Ok();
        }
        protected override void SetListSelections()
        {
            // The compounding period uses GetSystemListRecordOrDefault, while the other four use
            // the OrNull lookup.
            SelectedStatus = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.StatusId, StatusList);
            SelectedPostingType = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.PostingTypeId, PostingTypeList);
            SelectedCompoundingPeriod = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CompoundingPeriodId, CompoundingPeriods);
            SelectedMonth = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.AccrualMonth, MonthList);
            SelectedDay = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.AccrualDay, DayList);
        }

        protected override void SetupRecord(bool isNew)
        {
            // The status can be chosen only when creating a record, and a new record's
            // LastCheckDate starts at the local current time.
            IsStatusEnabled = isNew;
            if (isNew) RecordToEdit.LastCheckDate = DateTime.Now;
        }

        #endregion
    }
}
