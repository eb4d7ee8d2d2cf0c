/*
 * Edits one status auto-post record through dropdowns for status, posting type, auto-post type,
 * day, month and year. Outside initialization, the status, posting type and auto-post type setters
 * copy ids and names into RecordToEdit, while the date setters only mark the record dirty. Dates
 * are written into the record at save, and only for the specific-dates type. SetupLists loads the
 * lists, SetListSelections maps record values back to selections, and SetupRecord prepares new and
 * existing records, including a temporary entry for a year missing from the list. Month and year
 * entries with id -1 are stored as null.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Results;


namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StatusAutoPostChildViewModel : MtSystemListChildViewModel<StatusAutoPostListDto>
    {
        /// <summary>
        /// Year entry added for an existing record whose PostYear is not in YearList. It is kept so
        /// it can be removed when the next record is set up.
        /// </summary>
        private YearListDto _pastYearTempEntry;
        private bool _isStatusEnabled;
        private BindingList<StatusCodeListDto> _statusList;
        private StatusCodeListDto _selectedStatus;
        private BindingList<PostingTypeListDto> _postingTypeList;
        private PostingTypeListDto _selectedPostingType;
        private BindingList<StatusAutoPostTypeListDto> _autoPostTypeList;
        private StatusAutoPostTypeListDto _selectedAutoPostType;
        private BindingList<DayListDto> _dayList;
        private DayListDto _selectedDay;
        private BindingList<MonthListDto> _monthList;
        private MonthListDto _selectedMonth;
        private BindingList<YearListDto> _yearList;
        private YearListDto _selectedYear;


        public StatusAutoPostChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }


        /// <summary>
        /// With no auto-post type selected, the comparison is null against an int and yields true,
        /// so the date stays visible.
        /// </summary>
        public bool IsLastCheckDateVisible =>
            SelectedAutoPostType?.AutoPostTypeId != (int)StatusAutoPostTypeEnum.Exclusion;

        /// <summary>
        /// A null selection yields false, so date fields are enabled only for the specific-dates
        /// type.
        /// </summary>
        public bool IsDateFieldsEnabled =>
            SelectedAutoPostType?.AutoPostTypeId == (int)StatusAutoPostTypeEnum.SpecificDates;

        public bool IsStatusEnabled
        {
            get => _isStatusEnabled;
            set => SetValue(ref _isStatusEnabled, value);
        }

        public BindingList<StatusCodeListDto> StatusList
        {
            get => _statusList;
            set => SetValue(ref _statusList, value);
        }

        public StatusCodeListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                // The field is always updated before the guard. Null values and initialization
                // leave the record's status untouched, so Reset does not wipe it.
                SetValue(ref _selectedStatus, value);

                if (IsInitializing || value == null)
                {
                    return;
                }

                RecordToEdit.StatusId = value.StatusId;
                RecordToEdit.StatusName = value.StatusName;
            }
        }

        public BindingList<PostingTypeListDto> PostingTypeList
        {
            get => _postingTypeList;
            set => SetValue(ref _postingTypeList, value);
        }

        public PostingTypeListDto SelectedPostingType
        {
            get => _selectedPostingType;
            set
            {
                // Same rule as SelectedStatus: a null value or initialization leaves the record's
                // posting type as it is.
                SetValue(ref _selectedPostingType, value);

                if (IsInitializing || value == null)
                {
                    return;
                }

                RecordToEdit.PostingTypeId = value.PostingTypeId;
                RecordToEdit.PostingTypeName = value.PostingTypeName;
            }
        }

        public BindingList<StatusAutoPostTypeListDto> AutoPostTypeList
        {
            get => _autoPostTypeList;
            set => SetValue(ref _autoPostTypeList, value);
        }

        public StatusAutoPostTypeListDto SelectedAutoPostType
        {
            get => _selectedAutoPostType;
            set
            {
                SetValue(ref _selectedAutoPostType, value);

                if (!IsInitializing && value != null)
                {
                    RecordToEdit.AutoPostTypeId = value.AutoPostTypeId;
                    RecordToEdit.AutoPostTypeName = value.AutoPostName;

                    // Leaving the specific-dates type resets the day, month and year selections at
                    // once.
                    if (value.AutoPostTypeId != (int)StatusAutoPostTypeEnum.SpecificDates)
                    {
                        ClearDateSelections();
                    }
                }

                // Raised even during initialization, because both computed properties read this
                // selection.
                RaisePropertyChanged(nameof(IsDateFieldsEnabled));
                RaisePropertyChanged(nameof(IsLastCheckDateVisible));
            }
        }

        public BindingList<DayListDto> DayList
        {
            get => _dayList;
            set => SetValue(ref _dayList, value);
        }

        public DayListDto SelectedDay
        {
            get => _selectedDay;
            set
            {
                SetValue(ref _selectedDay, value);

                // Nothing is written to the record here; a different choice only flags it dirty.
                // For example, with PostDay 5, choosing day 12 sets dirty, while choosing 5, or
                // any choice on an already dirty record, does nothing.
                if (!RecordToEdit.IsDirty && value?.DayId != RecordToEdit.PostDay)
                {
                    RecordToEdit.SetDirty();
                }
            }
        }

        public BindingList<MonthListDto> MonthList
        {
            get => _monthList;
            set => SetValue(ref _monthList, value);
        }

        public MonthListDto SelectedMonth
        {
            get => _selectedMonth;
            set
            {
                SetValue(ref _selectedMonth, value);

                if (!RecordToEdit.IsDirty && value?.MonthId != RecordToEdit.PostMonth)
                {
                    RecordToEdit.SetDirty();
                }
            }
        }

        public BindingList<YearListDto> YearList
        {
            get => _yearList;
            set => SetValue(ref _yearList, value);
        }

        public YearListDto SelectedYear
        {
            get => _selectedYear;
            set
            {
                SetValue(ref _selectedYear, value);

                if (!RecordToEdit.IsDirty && value?.YearId != RecordToEdit.PostYear)
                {
                    RecordToEdit.SetDirty();
                }
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            OnRecordToEditChanged += (o, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // For specific dates the current selections are copied into the record. Any other type
            // clears the selections and nulls all four stored date fields.
            if (RecordToEdit.AutoPostTypeId == (int)StatusAutoPostTypeEnum.SpecificDates)
            {
                GetDateSelections();
            }
            else
            {
                ClearDateSelections();
                RecordToEdit.PostDay = null;
                RecordToEdit.PostMonth = null;
                RecordToEdit.PostMonthName = null;
                RecordToEdit.PostYear = null;
            }

            // Runs after the date fields are set, so a -1 month or year chosen for specific dates
            // is saved as null.
            SetOptionAllToNull();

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
            // Null assignments skip the record updates in these setters, so only the displayed
            // selections are cleared.
            SelectedStatus = null;
            SelectedPostingType = null;
            SelectedAutoPostType = null;
            ClearDateSelections();
        }

        protected override IResult SetupLists()
        {
            try
            {
                StatusList = DataSvc.GetCollection<StatusCodeListDto>();
                // Only the first status flagged as the delete status is removed, so it cannot be
                // chosen.
                var deleteStatus = StatusList.FirstOrDefault(p => p.IsDeleteStatus);
                if (deleteStatus != null)
                {
                    StatusList.Remove(deleteStatus);
                }

                PostingTypeList = DataSvc.GetCollection<PostingTypeListDto>(1);
                AutoPostTypeList = DataSvc.GetCollection<StatusAutoPostTypeListDto>();

                YearList = DataSvc.GetCollection<YearListDto>(10, true);
                MonthList = DataSvc.GetCollection<MonthListDto>(true);
                DayList = DataSvc.GetCollection<DayListDto>(false);
            }
            catch (Exception ex)
            {
                // A failure in any load returns a DbError, and lists assigned before the failure
                // stay set.
                return new DbError(ex);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            SelectedStatus = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.StatusId, StatusList);
            SelectedPostingType = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.PostingTypeId, PostingTypeList);
            // Auto-post type uses GetSystemListRecordOrDefault, while status and posting type use
            // the OrNull lookup.
            SelectedAutoPostType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AutoPostTypeId, AutoPostTypeList);
            // A missing year or month is looked up as 0, with -1 passed as the alternative id. A
            // missing day is looked up as 0 through the OrNull lookup.
            SelectedYear = DropDownSvc.GetSystemListRecordOrSpecific(RecordToEdit.PostYear?? 0, YearList, -1);
            SelectedMonth = DropDownSvc.GetSystemListRecordOrSpecific(RecordToEdit.PostMonth ?? 0, MonthList, - 1);
            SelectedDay = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.PostDay?? 0, DayList);
        }

        protected override void SetupRecord(bool isNew)
        {
            // Status can be chosen only on a new record.
            IsStatusEnabled = isNew;

            // Removing the previous record's temporary year first keeps such entries from piling
            // up across records.
            if (_pastYearTempEntry != null)
            {
                YearList.Remove(_pastYearTempEntry);
                _pastYearTempEntry = null;
            }

            if (isNew)
            {
                // New records get the current time as last check date and skip the year handling.
                RecordToEdit.LastCheckDate = DateTime.Now;
                return;
            }

            if (RecordToEdit.PostYear.HasValue)
            {
                var year = (int)RecordToEdit.PostYear;
                var yearRecord = YearList.FirstOrDefault(p => p.YearId == year);

                // A stored year absent from the list is added with its own id and a "(!)" label,
                // so a lookup by that year can find it.
                if (yearRecord == null)
                {
                    _pastYearTempEntry = DropDownSvc.AddListItem(YearList, $"{year} (!)", year, false);
                }
            }
        }

        private void ClearDateSelections()
        {
            // Day goes blank, while month and year move to their -1 entries, or to null when the
            // list has none.
            SelectedDay = null;
            SelectedMonth = MonthList.FirstOrDefault(p => p.MonthId == -1);
            SelectedYear = YearList.FirstOrDefault(p => p.YearId == -1);
        }

        private void GetDateSelections()
        {
            // A null selection stores null in the matching field.
            RecordToEdit.PostDay = SelectedDay?.DayId;
            RecordToEdit.PostMonth = SelectedMonth?.MonthId;
            RecordToEdit.PostMonthName = SelectedMonth?.MonthName;
            RecordToEdit.PostYear = SelectedYear?.YearId;
        }

        private void SetOptionAllToNull()
        {
            // -1 entries are turned into null so they are not stored as a month or year.
            if (RecordToEdit.PostMonth != null && RecordToEdit.PostMonth == -1)
            {
                RecordToEdit.PostMonth = null;
            }

            if (RecordToEdit.PostYear != null && RecordToEdit.PostYear == -1)
            {
                RecordToEdit.PostYear = null;
            }
        }
    }
}
