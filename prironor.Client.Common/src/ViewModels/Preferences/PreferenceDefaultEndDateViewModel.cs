/*
 * Edits the default end date preference, which is stored as one string: "NA", "ADD" followed by a
 * month count, or "DDMM" followed by a day and a month. LoadData fetches the stored preference,
 * keeps a deep-cloned snapshot, loads the option, day and month lists and selects the entries the
 * string describes. After that, each change to a selection rebuilds the string through
 * CombineAndSetPreferenceValue. Dirty changes on the preference object go out through the
 * messenger. SaveChanges stores the value and CancelChanges copies the snapshot back, and each
 * then reports the editor as clean.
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
    public class PreferenceDefaultEndDateViewModel : MtViewModelBase
    {
        #region variable declarations
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private UserPreferenceDto _userPreference;
        /// <summary>
        /// Deep clone taken at load and again after each successful save; CancelChanges copies it
        /// back onto UserPreference.
        /// </summary>
        private UserPreferenceDto _originalUserPreference;
        private BindingList<DefaultEndDateTypeDto> _optionList;
        private DefaultEndDateTypeDto _selectedOption;
        private BindingList<MonthListDto> _monthList;
        private MonthListDto _selectedMonth;
        private BindingList<DayListDto> _dayList;
        private DayListDto _selectedDay;
        /// <summary>
        /// Month count written after "ADD", so 6 gives "ADD6"; it is only used while the "ADD"
        /// option is selected.
        /// </summary>
        private int _incrementMonths;
        #endregion variable declarations

        #region constructor
        public PreferenceDefaultEndDateViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings)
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
        /// Set by the SelectedOption setter, which raises the change for it because this private
        /// setter raises nothing itself.
        /// </summary>
        public bool   IsDayMonthChoiceVisible
        {
            get;
            private set;
        } = false;

        public bool IsMonthCountVisible
        {
            get;
            private set;
        } = false;


        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        public BindingList<DefaultEndDateTypeDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        public DefaultEndDateTypeDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                // Choosing the option already selected returns here, so visibility and the stored
                // string change only on a real change.
                if (!SetValue(ref _selectedOption, value)) return;
                IsDayMonthChoiceVisible = value?.DataValue == "DDMM";
                IsMonthCountVisible = value?.DataValue == "ADD";
                RaisePropertyChanged(nameof(IsDayMonthChoiceVisible));
                RaisePropertyChanged(nameof(IsMonthCountVisible));
                // While initializing, the selections are being set from the stored string, so
                // rebuilding it here would overwrite the value being loaded.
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
                // Unlike SelectedOption, this setter rebuilds the string even when the same month
                // is set again.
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

        public int IncrementMonths
        {
            get => _incrementMonths;
            set
            {
                SetValue(ref _incrementMonths, value);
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
            UserPreference.OnIsDirtyChanged -= UserPreferenceOnIsDirtyChanged;
            // Paired with the removal just before it, this keeps a single subscription however
            // often initialization runs; it comes after LoadData because UserPreference is
            // assigned there.
            UserPreference.OnIsDirtyChanged += UserPreferenceOnIsDirtyChanged;

            return new Ok();
        }

        #endregion base MVVM method overrides

        #region public methods

        public IResult LoadData()
        {
            try
            {
                // An id that maps to no Preference value yields Undefined, and then nothing is
                // fetched or snapshotted.
                var preferenceId = _preferenceSettings.PreferenceId.GetEnumById(Preference.Undefined);
                if (preferenceId != Preference.Undefined)
                {
                    UserPreference = DataSvc.GetPreference(preferenceId);
                    // The clone is a separate object, so edits made through UserPreference leave
                    // it as loaded.
                    _originalUserPreference = Mapper.DeepClone(UserPreference);
                }

                // The lists must be in place before SetListSelections, which looks the stored day,
                // month and option up in them.
                SetupLists();
                SetListSelections();
            }
            catch (Exception e)
            {
                // The exception is written out and rethrown, so the caller gets it rather than an
                // error result.
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            // Rebuilds the string from the current selections first, so the value sent matches
            // what is shown.
            CombineAndSetPreferenceValue();
            var result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                // On failure the snapshot is left alone, so a later cancel still goes back to the
                // last saved value.
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The preference id is the message token, so receivers registered for that id get the
            // saved preference.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference),UserPreference.PreferenceId);
            _originalUserPreference = Mapper.DeepClone(UserPreference);
            SendDirtyMessage(false);
            return true;
        }

        public void CancelChanges()
        {
            // AgileMapper's Over copies the snapshot's values onto the existing object, so the
            // instance bound to the view and holding the dirty handler stays the same.
            _originalUserPreference.Map().Over(UserPreference);
            // The lists show the value put back.
            SetListSelections();
            SendDirtyMessage(false);
        }

        #endregion public methods

        #region private methods

        private void UserPreferenceOnIsDirtyChanged(object sender, bool isDirty)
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
                // Any exception is handed to ExceptionSvc and not rethrown, so loading goes on to
                // SetListSelections.
                OptionList = DataSvc.GetCollection<DefaultEndDateTypeDto>();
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
            if (value == "NA")
            {
                SelectedOption = DropDownSvc.GetComboBoxStringListRecordOrDefault("NA", OptionList);
                return;
            }

            // A "DDMM" string has the day at characters 4–5 and the month at 6–7, so "DDMM0503"
            // gives day 5 and month 3, matched on DayId and MonthId; a part that does not parse
            // leaves that selection as it was.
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

                // The option is selected last, so when its setter rebuilds the string outside
                // initialization, the day and month are already set.
                SelectedOption =
                    DropDownSvc.GetComboBoxStringListRecordOrDefault("DDMM", OptionList);
                return;
            }

            if (value.StartsWith("ADD"))
            {
                // Everything after "ADD" is the count, so "ADD12" gives 12; text that does not
                // parse keeps the current count.
                if (int.TryParse(value.Substring(3), out var increment))
                {
                    IncrementMonths = increment;
                }

                SelectedOption = DropDownSvc.GetComboBoxStringListRecordOrDefault("ADD", OptionList);
            }
        }

        private void CombineAndSetPreferenceValue()
        {
            // With no option selected, the stored string is left as it is.
            if (SelectedOption == null)
            {
                return;
            }

            string endDatePreference;
            switch (SelectedOption.DataValue)
            {
                case "NA":
                    endDatePreference = "NA";
                    break;
                case "ADD":
                    endDatePreference = $"{"ADD"}{IncrementMonths}";
                    break;
                case "DDMM":
                    // Until both a day and a month are chosen, the stored string is left as it is,
                    // so a half-built date never replaces it.
                    if (SelectedDay == null || SelectedMonth == null)
                    {
                        return;
                    }

                    // Each piece must be two characters for SetListSelections to read it back from
                    // positions 4 and 6; day "05" and month "03" give "DDMM0503".
                    endDatePreference = $"{"DDMM"}{SelectedDay.DayNumberDD}{SelectedMonth.MonthNumberMM}";
                    break;
                // Any other option value is stored as "NA".
                default:
                    endDatePreference = "NA";
                    break;
            }

            UserPreference.PreferenceValue = endDatePreference;
        }

        #endregion private methods
    }
}
