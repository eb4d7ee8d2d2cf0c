/*
 * Edits a single address date range through two day-of-year dropdowns, one for the start day and
 * one for the end day. Initialization loads the day picklist and subscribes to record changes.
 * Each time the edited record changes, the selections are taken from the record's day numbers.
 * Each selection setter then writes the chosen day and its display texts back onto the record.
 * Saving only leaves edit mode and signals that the edit is ready; storing it is left to whoever
 * receives that signal.
 */
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;

namespace prironor.Client.Common.ViewModels.Address
{
    public class AddressDateRangeChildViewModel : MtListMaintChildViewModel<AddressDateRangeDto>
    {
        private BindingList<DayOfYearListDto> _fromDayOfYearList;
        private DayOfYearListDto _selectedFromDayOfYearDto;
        private BindingList<DayOfYearListDto> _toDayOfYearList;
        private DayOfYearListDto _selectedToDayOfYearDto;

        public AddressDateRangeChildViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        #region Public Properties

        public BindingList<DayOfYearListDto> FromDayOfYearList
        {
            get { return _fromDayOfYearList; }
            set { SetValue(ref _fromDayOfYearList, value); }
        }
        public DayOfYearListDto SelectedFromDayOfYearDto
        {
            get { return _selectedFromDayOfYearDto; }
            set
            {
                // The day shown is copied onto the record even when the selection is unchanged, as
                // a new record shows the day still selected from the record before.
                SetValue(ref _selectedFromDayOfYearDto, value);
                // A null selection, which Reset sets, leaves the record's stored day unchanged.
                if (value == null || RecordToEdit == null) return;
                RecordToEdit.FromDayOfYear = _selectedFromDayOfYearDto.DayOfYear;
                RecordToEdit.FromDisplayValue = _selectedFromDayOfYearDto.MonthDayDisplay;
                RecordToEdit.FromDisplayValueAbbr = _selectedFromDayOfYearDto.MonthDayDisplayAbbr;
            }
        }

        public BindingList<DayOfYearListDto> ToDayOfYearList
        {
            get { return _toDayOfYearList; }
            set { SetValue(ref _toDayOfYearList, value); }
        }
        public DayOfYearListDto SelectedToDayOfYearDto
        {
            get { return _selectedToDayOfYearDto; }
            set
            {
                SetValue(ref _selectedToDayOfYearDto, value);
                if (value == null || RecordToEdit == null) return;
                // The end-day fields are written the same way as the start-day fields above.
                RecordToEdit.ToDayOfYear = _selectedToDayOfYearDto.DayOfYear;
                RecordToEdit.ToDisplayValue = _selectedToDayOfYearDto.MonthDayDisplay;
                RecordToEdit.ToDisplayValueAbbr = _selectedToDayOfYearDto.MonthDayDisplayAbbr;

            }
        }
        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            // If loading the lists fails, the error is returned before the record-change handler
            // is attached, so selections will not follow the record.
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            OnRecordToEditChanged += (b, e) =>
            {
                RecordToEditChanged();
            };

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // When saving is not allowed, edit mode stays on and no signal is sent.
            if (!IsSaveAllowed) return false;

            IsEditMode = false;
            // Only the end of editing is signalled here; this method stores nothing.
            NotifySaveReady();

            return true;
        }

        #endregion

        #region Abstract Methods

        protected override void Reset()
        {
            SelectedFromDayOfYearDto = null;
            SelectedToDayOfYearDto = null;
        }

        /// <summary>
        /// The picklist comes from the data service once, and the end list is built from it. A load
        /// failure is returned as a DbError and leaves ToDayOfYearList unset.
        /// </summary>
        protected override IResult SetupLists()
        {
            try
            {
                FromDayOfYearList = DataSvc.GetCollection<DayOfYearListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // AgileMapper's DeepClone gives the end dropdown its own copies of the items, so the
            // two lists share no instances.
            ToDayOfYearList = Mapper.DeepClone(FromDayOfYearList);

            return new Ok();
        }

        /// <summary>
        /// Each dropdown is matched against its own list by day number, with a fallback from
        /// GetSystemListRecordOrDefault when nothing matches. This needs a non-null RecordToEdit.
        /// </summary>
        protected override void SetListSelections()
        {
            SelectedFromDayOfYearDto = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.FromDayOfYear, FromDayOfYearList);
            SelectedToDayOfYearDto = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ToDayOfYear, ToDayOfYearList);
        }

        #endregion

        #region Private Methods

        private void RecordToEditChanged()
        {
            if (RecordToEdit == null)
            {
                SelectedFromDayOfYearDto = null;
                SelectedToDayOfYearDto = null;
                return;
            }
            // These selections go through the setters, which copy the values back onto the record.
            SetListSelections();
            // Marking the record clean afterwards keeps those copied values from counting as user
            // edits on a freshly loaded record.
            RecordToEdit.SetClean();
        }

        #endregion
    }
}
