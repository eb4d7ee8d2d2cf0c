/*
 * Edits the default start date preference, which is stored as "NA", "NOW" or "DDMM" followed by a
 * day and a month. Loading fetches the preference, keeps a deep clone of it, fills the option, day
 * and month lists and selects the entries the stored string names. Once initialization ends, every
 * selection change rebuilds the string on UserPreference. The object's dirty changes are forwarded
 * to the messenger. Saving stores the string and refreshes the clone, cancelling copies the clone
 * back, and both then report the editor clean.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceDefaultStartDateViewModel : MtViewModelBase
    {
        #region variable declarations
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private UserPreferenceDto _userPreference;
        /// <summary>
        /// Snapshot restored by CancelChanges; it is taken in LoadData and replaced only after
        /// SetPreference succeeds.
        /// </summary>
        private UserPreferenceDto _originalUserPreference;
        private BindingList<DefaultStartDateTypeDto> _optionList;
        private DefaultStartDateTypeDto _selectedOption;
        private BindingList<MonthListDto> _monthList;
        private MonthListDto _selectedMonth;
        private BindingList<DayListDto> _dayList;
        private DayListDto _selectedDay;
        #endregion variable declarations

        #region constructor
        public PreferenceDefaultStartDateViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings)
          : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            // Reports its changes as the Custom display type (an editor of its own), the type the
            // Preferences window shows it under, so that its changes enable Save there.
            _currentDisplayTypeEnum = PreferenceDisplayType.Custom;
        }

        #endregion constructor

        #region public props

        /// <summary>
        /// Shown only while the "DDMM" option is selected; the SelectedOption setter raises its
        /// change because this setter does not.
        /// </summary>
        public bool   IsDayMonthChoiceVisible
        {
            get;
            private set;
        } = false;

        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        public BindingList<DefaultStartDateTypeDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        public DefaultStartDateTypeDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                // Returns when the option is unchanged, so re-selecting it neither touches
                // visibility nor rebuilds the string.
                if (!SetValue(ref _selectedOption, value)) return;
                IsDayMonthChoiceVisible = value?.DataValue == "DDMM";
                RaisePropertyChanged(nameof(IsDayMonthChoiceVisible));
                // During initialization the stored string is being read into the selections, so it
                // must not be rebuilt from them yet.
                if (IsInitializing) return;
                CombineAndSetPreferenceValue();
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
                // This runs even when the month is unchanged, because the result of SetValue is
                // not checked here.
                SetValue(ref _selectedMonth, value);
                if (IsInitializing) return;
                CombineAndSetPreferenceValue();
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
                if (IsInitializing) return;
                CombineAndSetPreferenceValue();
            }
        }

        #endregion public props

        #region base MVVM method overrides

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
            {
                return result ;
            }

            // now that we are done loading, hook up the state changed event
            UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            // With the removal just before, only one handler stays attached even if initialization
            // repeats; UserPreference must already be loaded at this point.
            UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        #endregion base MVVM method overrides

        #region public methods

        public IResult LoadData()
        {
            try
            {
                // Ids with no matching Preference come back as Undefined, and then no preference
                // is fetched or cloned.
                var preferenceId = _preferenceSettings.PreferenceId.GetEnumById(Preference.Undefined);
                if (preferenceId != Preference.Undefined)
                {
                    UserPreference = DataSvc.GetPreference(preferenceId);
                    _originalUserPreference = Mapper.DeepClone(UserPreference);
                }

                // Selections are looked up in these lists, so the lists are loaded first.
                SetupLists();
                SetListSelections();
            }
            catch (Exception e)
            {
                // Rethrown after logging, so OnInitialize never returns an error result from here.
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            // Brings the string in line with the current selections before it is stored.
            CombineAndSetPreferenceValue();
            var result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                // A failed save keeps the old snapshot, so cancelling still restores the last
                // saved value.
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Sent with the preference id as token, so listeners for that id receive the saved
            // object.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference),UserPreference.PreferenceId);
            _originalUserPreference = Mapper.DeepClone(UserPreference);
            SendDirtyMessage(false);
            return true;
        }

        public void CancelChanges()
        {
            // Copies the snapshot onto the same instance rather than replacing it, which keeps
            // view bindings and the dirty handler attached.
            _originalUserPreference.Map().Over(UserPreference);
            // The lists show the value put back.
            SetListSelections();
            SendDirtyMessage(false);
        }

        #endregion public methods

        #region private methods

        private void UserPreference_OnIsDirtyChanged(object sender, bool isDirty)
        {
            SendDirtyMessage(isDirty);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }

        private void SetupLists()
        {
            try
            {
                // Exceptions are passed to ExceptionSvc and swallowed, so SetListSelections still
                // runs.
                OptionList = DataSvc.GetCollection<DefaultStartDateTypeDto> ();
                DayList = DataSvc.GetCollection<DayListDto>();
                MonthList = DataSvc.GetCollection<MonthListDto>();
            }
            catch (Exception e)
            {
                ExceptionSvc.HandleException(e);
            }
        }

        private void SetListSelections()
        {
            // A value never set reads as "NA" (Leave Blank), as the suggested end date reads it.
            var value = UserPreference.PreferenceValue ?? "NA";
            // "NOW" and "NA" are looked up in the option list by the stored value itself.
            if (value == "NOW" || value == "NA")
            {
                SelectedOption =
                    DropDownSvc.GetComboBoxStringListRecordOrDefault(value, OptionList);
                return;
            }

            // Day is read from characters 4–5 and month from 6–7, so "DDMM1107" selects day 11 and
            // month 7; a part that fails to parse keeps its earlier selection.
            if (value.StartsWith("DDMM"))
            {
                if (int.TryParse(value.Substring(4, 2), out var dayOfMonth))
                {
                    SelectedDay = DayList.FirstOrDefault(p => p.DayId == dayOfMonth);
                }

                if (int.TryParse(value.Substring(6, 2), out var month))
                {
                    SelectedMonth = MonthList.FirstOrDefault(p => p.MonthId == month);
                }

                // Set after the day and month, so a rebuild triggered outside initialization sees
                // a complete date; values matching no branch change no selection.
                SelectedOption =
                    DropDownSvc.GetComboBoxStringListRecordOrDefault("DDMM", OptionList);
            }
        }

        /// <summary>
        /// Writes nothing when no option is chosen, or for "DDMM" while the day or month is
        /// missing.
        /// </summary>
        private void CombineAndSetPreferenceValue()
        {
            if (SelectedOption == null)
            {
                return;
            }

            // An option value other than these three leaves the stored string unchanged.
            switch (SelectedOption.DataValue)
            {
                case "NA":
                case "NOW":
                    UserPreference.PreferenceValue = SelectedOption.DataValue;
                    break;

                case "DDMM":
                    if (SelectedDay == null || SelectedMonth == null)
                    {
                        return;
                    }

                    // Day and month pieces must be two characters each to be read back at
                    // positions 4 and 6; day "11" and month "07" give "DDMM1107".
                    var dateStr = $"{"DDMM"}{SelectedDay.DayNumberDD}{SelectedMonth.MonthNumberMM}";
                    UserPreference.PreferenceValue = dateStr;
                    break;
            }
        }
        #endregion private methods
    }
}
