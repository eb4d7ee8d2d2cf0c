/*
 * Backs the General tab of an activity record. On initialize it reads the activity, or builds a
 * new one from the defaults in ActivityDataContainer, and loads the activity types. It keeps a
 * deep copy for CancelChanges and shares the live DTO through the container. SaveChanges validates
 * the child controls, updates the database, and gives a new record its id in the workspace. It
 * then refreshes the shared data, takes a new snapshot and reloads the totals. The selected
 * activity type is pushed into the DTO except while the type list is being replaced.
 */
using System;
using System.ComponentModel;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Activities.Services;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// View model for activity General tab
    /// </summary>
    public class ActivityGeneralViewModel : WorkspaceRecordMainMaintViewModel
    {
        #region Private Fields

        private ActivityDto _activityDto;
        /// <summary>
        /// Snapshot taken after load and after each save; CancelChanges maps it back over the live
        /// DTO.
        /// </summary>
        private ActivityDto _originalActivityDto;
        /// <summary>
        /// True only while ActivityTypeList is replaced, so no selection made then changes the
        /// activity's type.
        /// </summary>
        private bool _listSetupInProgress;
        private BindingList<ActivityTypeListDto> _activityTypeList;
        private ActivityTypeListDto _selectedActivityType;
        private ActivityTotalsDto _totals;

        #endregion

        #region Constructors

        public ActivityGeneralViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg, WorkspaceTypeEnum.Activities)
        {
            ActivityData = activityData;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Shared with the activity's other tabs; the live ActivityDto is handed to it in LoadData.
        /// </summary>
        private ActivityDataContainer ActivityData { get; }

        /// <summary>
        /// Saving is allowed only when every child control passes validation.
        /// </summary>
        public bool IsSaveAllowed => ParentControl.ValidateChildren();

        public BindingList<ActivityTypeListDto> ActivityTypeList
        {
            get => _activityTypeList;
            set => SetValue(ref _activityTypeList, value);
        }

        /// <summary>
        /// The chosen activity type; a user change is written to the activity.
        /// </summary>
        public ActivityTypeListDto SelectedActivityType
        {
            get => _selectedActivityType;
            set
            {
                if (!SetValue(ref _selectedActivityType, value))
                    return;

                // Null selections are never written, so clearing the dropdown keeps the last type
                // id.
                if (!_listSetupInProgress && value != null)
                    _activityDto.ActivityTypeId = value.ActivityTypeId;
            }
        }

        /// <summary>
        /// The activity's summary: what its attendance and postings come to (null for a new one).
        /// </summary>
        public ActivityTotalsDto Totals
        {
            get => _totals;
            private set
            {
                SetValue(ref _totals, value);
                RaisePropertyChanged(nameof(SummaryText));
            }
        }

        /// <summary>
        /// Example: 10 members, 2 guests, total 12 and capacity 20 with 8 remaining give
        /// "Attendance: 10   Guests: 2   Total: 12   Remaining capacity: 8", then a second line of
        /// income, expenses and balance in the current culture's currency format. A capacity of 0
        /// leaves out the remaining part.
        /// </summary>
        public string SummaryText => Totals == null ? string.Empty :
            $"Attendance: {Totals.MemberCount}   Guests: {Totals.GuestCount}   Total: {Totals.TotalCount}" +
            (Totals.Capacity > 0 ? $"   Remaining capacity: {Totals.RemainingCapacityCount}" : string.Empty) + Environment.NewLine +
            $"Income: {Totals.IncomeTotal:C}   Expenses: {Totals.ExpenseTotal:C}   Balance: {Totals.Balance:C}";

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            // RecordId is taken from the workspace record here, before LoadData uses it to choose
            // between new and existing.
            SetWorkspaceRecordData(ActivityData.ViewData.RecordToEdit, ActivityData.ViewData.RecordList);
            return LoadData();
        }

        /// <summary>
        /// Saves the activity; a new activity's workspace entry then takes its new id.
        /// </summary>
        public bool SaveChanges()
        {
            // Failed validation returns before anything is stamped or written.
            if (!IsSaveAllowed)
                return false;

            _activityDto.UpdatedDate = DateTime.Now;

            var result = DataSvc.Update(_activityDto);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // A record id of 0 marks a new activity; after the update the DTO carries the id the
            // database gave it, and the workspace entry and RecordId take it so later loads and
            // saves use it.
            if (WorkspaceRecord.RecordId == 0)
            {
                WorkspaceRecord.RecordId = _activityDto.ActivityId;
                RecordId = _activityDto.ActivityId;
            }

            // The shared data is refreshed and the snapshot retaken only after a successful
            // update, so Cancel then returns to what was saved.
            ActivityData.RefreshGeneralData();
            _originalActivityDto = _activityDto.DeepClone();
            LoadTotals();
            return true;
        }

        /// <summary>
        /// Resets the view to the values before any changes the user made
        /// </summary>
        public void CancelChanges()
        {
            // Maps the snapshot over the same DTO instance, so the container and bindings holding
            // it see the old values. The selection is then re-synced and the DTO marked clean.
            _originalActivityDto.Map().Over(_activityDto);
            SetListSelections();
            _activityDto.SetClean();
        }

        private IResult LoadData()
        {
            if (RecordId == 0)
            {
                // When the container has no defaults, a fresh ActivityDefaultsDto gives the new
                // activity its values.
                var defaults = ActivityData.DefaultData ?? new ActivityDefaultsDto();
                _activityDto = new ActivityDto
                {
                    ActivityTypeId = defaults.ActivityTypeId,
                    Capacity = defaults.Capacity,
                    IsEnforceDates = defaults.IsEnforceDates,
                    IsOverbookAllowed = defaults.IsOverbookAllowed,
                    IsAttendanceExempt = defaults.IsAttendanceExempt
                };
                // A new activity starts clean, so the defaults alone do not count as user changes.
                _activityDto.SetClean();
            }
            else
            {
                try
                {
                    _activityDto = DataSvc.Get<ActivityDto>(RecordId);
                }
                catch (Exception e)
                {
                    return new DbError(e);
                }
            }

            _listSetupInProgress = true;
            try
            {
                ActivityTypeList = DataSvc.GetCollection<ActivityTypeListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            // With the flag cleared, SetListSelections selects the entry for the DTO's type; its
            // setter writes that entry's id back into the DTO.
            _listSetupInProgress = false;
            SetListSelections();

            // The snapshot is taken after the selection has written the type id, so Cancel
            // restores the same state.
            _originalActivityDto = _activityDto.DeepClone();
            ActivityData.SetActivityGeneralData(_activityDto);
            return LoadTotals();
        }

        /// <summary>
        /// Reads the summary of a saved activity.
        /// </summary>
        public IResult LoadTotals()
        {
            // An unsaved activity has no totals, so Totals stays null and SummaryText is empty.
            if (_activityDto.ActivityId == 0)
                return new Ok();

            try
            {
                Totals = DataSvc.Get<ActivityTotalsDto>(_activityDto.ActivityId);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            return new Ok();
        }

        private void SetListSelections()
        {
            SelectedActivityType = DropDownSvc.GetSystemListRecordOrDefault(_activityDto.ActivityTypeId, ActivityTypeList);
        }

        #endregion
    }
}
