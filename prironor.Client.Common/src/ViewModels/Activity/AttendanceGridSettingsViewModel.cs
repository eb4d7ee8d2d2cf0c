/*
 * Edits the attendance grid's activity filter and time frame preferences in place on the view
 * data's preference list, then writes the changed ones back. OnInitialize loads and selects each
 * dropdown only when its preference key is set. It then deep-copies the view data so that
 * CancelChanges can map that copy back over the live object. Choosing a time frame or an activity
 * writes its value as text into the matching preference. SaveChanges writes the dirty preferences
 * one by one and stops at the first error.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;

namespace prironor.Client.Common.ViewModels.Activity
{
    public class AttendanceGridSettingsViewModel : MtViewModelBase
    {
        #region Fields

        private readonly ViewDataAttendanceGridPreferencesDto _viewData;
        /// <summary>
        /// Taken after initialization, so the selections made while loading are part of the state
        /// that a cancel restores.
        /// </summary>
        private ViewDataAttendanceGridPreferencesDto _originalViewData;

        private BindingList<GridTimeFrameSettingsDto> _timeFrameList;
        private GridTimeFrameSettingsDto _selectedTimeFrame;

        private BindingList<ActivityListDto> _activityList;
        private ActivityListDto _selectedActivity;
        private bool _isActivitySelectionEnabled;

        #endregion

        #region Constructors

        public AttendanceGridSettingsViewModel(VmServicePkg svcPkg, ViewDataAttendanceGridPreferencesDto viewData) : base(svcPkg)
        {            
            _viewData = viewData;
        }
        #endregion

        #region Properties
        public bool IsDirty
        {
            // Reads the preferences' own dirty flags on each access; the setters raise the change
            // for it because it has no backing field.
            get { return _viewData.PreferenceDtoList.Exists(p => p.IsDirty); }
        }

        public BindingList<GridTimeFrameSettingsDto> TimeFrameList
        {
            get => _timeFrameList;
            set => SetValue(ref _timeFrameList, value);
        }
        public GridTimeFrameSettingsDto SelectedTimeFrame
        {
            get => _selectedTimeFrame;
            set
            {
                // The result of SetValue is not checked, so any non-null assignment rewrites the
                // preference, even the same value.
                SetValue(ref _selectedTimeFrame, value);

                if (_selectedTimeFrame != null)
                {
                    // Update the date/time limit
                    var dayLimitPref = GetPreferenceDtoByKey(_viewData.ActivityTimeFramePreferenceKey);
                    if (dayLimitPref != null)
                    {
                        // Stored as text; for example, a DataValue of 30 becomes "30".
                        dayLimitPref.PreferenceValue = _selectedTimeFrame.DataValue.ToString();
                    }
                    RaisePropertyChanged(nameof(IsDirty));
                }
            }
        }

        public BindingList<ActivityListDto> ActivityList
        {
            get => _activityList;
            set => SetValue(ref _activityList, value);
        }
        public ActivityListDto SelectedActivity
        {
            get => _selectedActivity;
            set
            {
                SetValue(ref _selectedActivity, value);
                if (_selectedActivity != null)
                {
                    // Update our Activity Id.
                    var activityPref = GetPreferenceDtoByKey(_viewData.ActivityIdPreferenceKey);
                    if (activityPref != null)
                    {
                        // The id is stored as text, so choosing "(Any)" stores "0".
                        activityPref.PreferenceValue = _selectedActivity.ActivityId.ToString();
                    }
                    RaisePropertyChanged(nameof(IsDirty));
                }
            }
        }

        public bool IsActivitySelectionEnabled
        {
            get => _isActivitySelectionEnabled;
            set => SetValue(ref _isActivitySelectionEnabled, value);
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            // Load dropdowns and set their selections based on our preference key.
            var r = InitializePreferences();
            if (r.IsError)
            {
                return r;
            }

            // Save setting off in case they cancel out of changes.
            _originalViewData = Mapper.DeepClone(_viewData);

            return new Ok();
        }

        public bool SaveChanges()
        {
            // Preferences are saved in list order. On a failure, the ones already written stay
            // written, the error goes to ExceptionSvc, and the method returns false.
            foreach (var pref in _viewData.PreferenceDtoList.Where(p => p.IsDirty) )
            {
                var r = DataSvc.SetPreference(pref);
                if (r.IsError)
                {
                    ExceptionSvc.HandleErrorResult(r);
                    return false;
                }
            }

            return true;
        }

        public void CancelChanges()
        {
            // AgileMapper copies the saved clone's values onto the existing object, so _viewData
            // keeps the same instance.
            Mapper.Map(_originalViewData).Over(_viewData);
        }
        #endregion

        #region Private Methods

        private IResult InitializePreferences()
        {
            IResult r = new Ok();

            // Activity Filter dropdown...
            if (_viewData.ActivityIdPreferenceKey != Preference.NoPreference)
            {
                ActivityList = DataSvc.GetCollection<ActivityListDto>();
                // Adds an "(Any)" entry with id 0; 0 is also the value used when the stored
                // preference does not parse.
                DropDownSvc.AddListItem(ActivityList, "(Any)", 0, true);
                r = InitializeActIdPreference();
                if (r.IsError)
                {
                    return r;
                }
            }

            // Date/Time Limit dropdown.
            if (_viewData.ActivityTimeFramePreferenceKey != Preference.NoPreference)
            {
                TimeFrameList = DataSvc.GetCollection<GridTimeFrameSettingsDto>();
                // Overwrites the activity branch's result, which can only be Ok at this point.
                r = InitializeDayLimitPreference();
            }

            return r;
        }

        private IResult InitializeActIdPreference()
        {
            // If we have choices to select, let them select from the list.
            if (ActivityList.Any())
            {
                // If we have the preference, set the selection.
                IsActivitySelectionEnabled = true;
                var pref = GetPreferenceDtoByKey(_viewData.ActivityIdPreferenceKey);
                // A missing preference leaves the dropdown enabled with nothing selected.
                if (pref == null)
                {
                    return new Ok();
                }

                // Set our selected value in dropdown.
                if (!Int32.TryParse(pref.PreferenceValue, out var activityid))
                {
                    // Unparseable text such as an empty value falls back to 0, the "(Any)" id.
                    activityid = 0;
                }
                SelectedActivity = DropDownSvc.GetSystemListRecordOrDefault(activityid, ActivityList);
            }
            else // No selections
            {
                IsActivitySelectionEnabled = false;
            }

            return new Ok();
        }

        private IResult InitializeDayLimitPreference()
        {            
            var pref = GetPreferenceDtoByKey(_viewData.ActivityTimeFramePreferenceKey);
            if (pref == null)
            {
                return new Ok();
            }

            // Set our selected value in dropdown.
            if (!Int32.TryParse(pref.PreferenceValue, out var dayLimit))
            {
                // Unparseable text falls back to 0 before the lookup.
                dayLimit = 0;
            }          
            SelectedTimeFrame = DropDownSvc.GetSystemListRecordOrDefault(dayLimit, TimeFrameList);

            return new Ok();
        }

        private UserPreferenceDto GetPreferenceDtoByKey(Preference key)
        {
            // The enum key is cast to int to match PreferenceId. If several preferences share an
            // id the first wins, and an absent key gives null.
            return _viewData.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)key);
        }

        #endregion
  
    }
}
