/*
 * Edits the preference that suggests a new end date, which is stored as one text value. That value
 * combines an option code (NA, ADD, DDMM or DDMMYY), a month count, a day, month and year, and a
 * debit/credit option. LoadData fetches the preference and loads the four picklists. It then reads
 * the stored value through SuggestedEndDateHelper to set the selections. Outside initialization,
 * each selection setter rebuilds PreferenceValue through CombineAndSetPreferenceValue, and dirty
 * changes on the DTO are forwarded as PreferenceModifiedMessage. SaveChanges rebuilds once more
 * before writing, and CancelChanges maps the snapshot back and reapplies the selections.
 */
using System;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;
using prironor.Shared.Helpers;
using prironor.Shared.Results;
using prironor.Enum;
using System.ComponentModel;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceNewEndDateViewModel : MtViewModelBase
    {
        #region Fields

        private BindingList<SuggestEndDateTypeDto> _optionList;
        private SuggestEndDateTypeDto _selectedOption;
        private readonly PreferenceDto _preferenceSettings;
        
        /// <summary>
        /// Always Custom here (an editor of its own), the type the Preferences window shows it
        /// under, so that dirty messages from this screen enable Save there.
        /// </summary>
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;

        private UserPreferenceDto _userPreference;
        private UserPreferenceDto _originalUserPreference;
        /// <summary>
        /// Month count used by the ADD option; it is written straight after the ADD code in the
        /// stored value.
        /// </summary>
        private int _incrementNumber;

        private BindingList<MonthListDto> _monthList;
        private MonthListDto _selectedMonth;
        private BindingList<DayListDto> _dayList;
        private DayListDto _selectedDay;
        /// <summary>
        /// Starts at the current year, so a DDMMYY value built without a stored year uses this
        /// year.
        /// </summary>
        private int _year = DateTime.Today.Year;

        private BindingList<DebitCreditOptionDto> _debitCreditOptions;
        private DebitCreditOptionDto _selectedDebitCreditOption;

        #endregion

        #region Constructor

        public PreferenceNewEndDateViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings)
            : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _currentDisplayTypeEnum = PreferenceDisplayType.Custom;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Increment Months panel is visible when the selectedOption is "ADD"
        /// </summary>
        public bool IsIncrementMonthsPanelVisible
        {
            get { return SelectedOption?.DataValue == "ADD"; }
        }

        /// <summary>
        /// The specific date panel is visible when "DDMM" is selected OR "DDMMYY" is selected
        /// </summary>
        public bool IsSpecificDatePanelVisible
        {
            get { return SelectedOption?.DataValue == "DDMM" || SelectedOption?.DataValue == "DDMMYY"; }
        }

        /// <summary>
        /// The year is only visible when "DDMMYY" is selected
        /// </summary>
        public bool IsYearVisible
        {
            get { return SelectedOption?.DataValue == "DDMMYY"; }
        }

        /// <summary>
        /// Debit/credit only relevant when increment months or specific date is selected
        /// </summary>
        public bool IsDebitCreditTypeVisible
        {
            // Null also differs from "NA", so this is true when no option is selected at all.
            get { return SelectedOption?.DataValue != "NA"; }
        }

        public string NoticeText
        {
            get
            {
                // ADD, NA and no selection all give an empty notice.
                switch (SelectedOption?.DataValue)
                {
                    case "DDMM":
                        return "The date will be set to the current or following year, depending on whether" +
                               " the date has already passed.";
                    case "DDMMYY":
                        return "The date will be set to the specified year even if it has passed.";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The suggested end date option list
        /// </summary>
        public BindingList<SuggestEndDateTypeDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value, false, nameof(OptionList));
        }

        /// <summary>
        /// The selected suggested end date option
        /// </summary>
        public SuggestEndDateTypeDto SelectedOption
        {
            get => _selectedOption;
            set
            {
                // Returns early when the value is unchanged, so the five dependent properties are
                // raised only on a real change.
                if (!SetValue(ref _selectedOption, value, false, nameof(SelectedOption))) return;
                
                RaisePropertyChanged(nameof(IsIncrementMonthsPanelVisible));
                RaisePropertyChanged(nameof(IsSpecificDatePanelVisible));
                RaisePropertyChanged(nameof(IsYearVisible));
                RaisePropertyChanged(nameof(NoticeText)); 
                RaisePropertyChanged(nameof(IsDebitCreditTypeVisible));

                // While SetListSelections is assigning these properties from the stored value,
                // returning here stops PreferenceValue from being rebuilt out of selections that
                // are only partly set.
                if (IsInitializing) return;

                CombineAndSetPreferenceValue();
            }
        }

        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        public int IncrementNumber
        {
            get => _incrementNumber;
            set
            {
                if (!SetValue(ref _incrementNumber, value)) return;
                
                if (IsInitializing) return;
                
                CombineAndSetPreferenceValue();
            }
        }

        public BindingList<MonthListDto> MonthList
        {
            get => _monthList;
            set => SetValue(ref _monthList, value, false, nameof(MonthList));
        }

        public MonthListDto SelectedMonth
        {
            get => _selectedMonth;
            set
            {
                // Unlike SelectedOption, this setter goes on to rebuild PreferenceValue even when
                // the same item is assigned again.
                SetValue(ref _selectedMonth, value, false, nameof(SelectedMonth));
                
                if (IsInitializing) return;

                CombineAndSetPreferenceValue();
            }
        }

        public BindingList<DayListDto> DayList
        {
            get => _dayList;
            set => SetValue(ref _dayList, value, false, nameof(DayList));
        }

        public DayListDto SelectedDay
        {
            get => _selectedDay;
            set
            {
                SetValue(ref _selectedDay, value, false, nameof(SelectedDay));
                
                if (IsInitializing) return;

                CombineAndSetPreferenceValue();
            }
        }

        public int Year
        {
            get => _year;
            set
            {
                // Year only reaches the stored value when DDMMYY is the selected option; the other
                // options ignore it.
                SetValue(ref _year, value);
                
                if (IsInitializing) return;

                CombineAndSetPreferenceValue();
            }
        }

        public BindingList<DebitCreditOptionDto> DebitCreditOptions
        {
            get => _debitCreditOptions;
            set => SetValue(ref _debitCreditOptions, value);
        }

        public DebitCreditOptionDto SelectedDebitCreditOption
        {
            get => _selectedDebitCreditOption;
            set
            {
                // Every built value except NA ends with this option's DataValue after a pipe, so a
                // real change rebuilds the text.
                if (!SetValue(ref _selectedDebitCreditOption, value, false, nameof(SelectedDebitCreditOption))) return;
                
                if (IsInitializing) return;

                CombineAndSetPreferenceValue();
            }
        }

        #endregion

        #region Implementation

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
                return result;

            UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                Preference prefEnum = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                if (prefEnum != default(Preference))
                {
                    UserPreference = DataSvc.GetPreference(prefEnum);
                    // The snapshot is taken before the lists and selections are set. CancelChanges
                    // maps it back and then derives the selections again from its value.
                    _originalUserPreference = Mapper.DeepClone(UserPreference);
                }

                // The lists must exist before SetListSelections, which looks up day, month, option
                // and debit/credit items in them.
                SetupLists();
                SetListSelections();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            // Rebuilt first so the text written matches the current selections, even if no setter
            // has run since load.
            CombineAndSetPreferenceValue();
            
            IResult result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }
            
            // This is reached only after a successful write. The snapshot is refreshed only here,
            // so a failed save keeps Cancel pointing at the last saved value.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = Mapper.DeepClone(UserPreference);
            SendDirtyMessage(false);

            return true;
        }

        public void CancelChanges()
        {
            // Restoring the DTO alone would leave the dropdowns on the edited choices, so
            // SetListSelections reselects them from the restored value. Outside initialization,
            // those reassignments can also rebuild PreferenceValue.
            Mapper.Map(_originalUserPreference).Over(UserPreference);
            SetListSelections();
            SendDirtyMessage(false);
        }

        private void UserPreference_OnIsDirtyChanged(object sender, bool e)
        {
            SendDirtyMessage(e);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }

        /// <summary>
        /// Get all the lists setup - sorted
        /// </summary>
        private void SetupLists()
        {
            try
            {
                // Date option list
                OptionList = DataSvc.GetCollection<SuggestEndDateTypeDto>();

                // Day list
                DayList = DataSvc.GetCollection<DayListDto>();

                // Month list
                MonthList = DataSvc.GetCollection<MonthListDto>();

                // Debit/Credit option list
                DebitCreditOptions = DataSvc.GetCollection<DebitCreditOptionDto>();
            }
            catch (Exception e)
            {
                // Errors loading any list go to ExceptionSvc instead of being rethrown, so
                // LoadData goes on to SetListSelections with whichever lists were set.
                ExceptionSvc.HandleException(e);
            }
        }

        private void SetListSelections()
        {
            string prefValue = UserPreference.PreferenceValue;

            // The helper exposes the option, day, month, year, month count and debit/credit parts
            // read from the stored text, and is disposed once they have been read.
            using (var helper = new SuggestedEndDateHelper(prefValue))
            {
                // Only the fields used by the stored option are assigned. For NA, or an option not
                // listed, the day, month, year and count keep their current values.
                switch (helper.PreferenceOption)
                {
                    case "ADD":
                        IncrementNumber = helper.IncrementNumber;
                        break;
                    case "DDMM":
                        SelectedDay = DayList.FirstOrDefault(p => p.DayNumberDD == helper.DayDd);
                        SelectedMonth = MonthList.FirstOrDefault(p => p.MonthNumberMM == helper.MonthMm);
                        break;
                    case "DDMMYY":
                        SelectedDay = DayList.FirstOrDefault(p => p.DayNumberDD == helper.DayDd);
                        SelectedMonth = MonthList.FirstOrDefault(p => p.MonthNumberMM == helper.MonthMm);
                        Year = helper.Year;
                        break;
                    case "NA":
                        break;
                }

                // Option and debit/credit are assigned after the detail fields. When they trigger
                // a rebuild, the restored day, month and count are therefore already in place.
                SelectedOption = DropDownSvc
                    .GetComboBoxStringListRecordOrDefault(helper.PreferenceOption, OptionList);

                SelectedDebitCreditOption = DropDownSvc.GetComboBoxStringListRecordOrDefault(
                    helper.DebitCreditOption, DebitCreditOptions);
            }
        }

        /// <summary>
        /// Example: ADD with IncrementNumber 3 gives "ADD3|" followed by the debit/credit
        /// DataValue. DDMM with a day that prints as 05 and a month that prints as 11 gives
        /// "DDMM0511|" plus that DataValue. DDMMYY adds Year after the month, and NA gives just
        /// "NA".
        /// </summary>
        private void CombineAndSetPreferenceValue()
        {
            if (SelectedDebitCreditOption == null) // paranoid
            {
                UserPreference.PreferenceValue = null;
                return;
            }

            string debCred = SelectedDebitCreditOption.DataValue;
            string prefValue = null;

            switch (SelectedOption.DataValue)
            {
                case "NA":
                    prefValue = "NA";
                    break;
                case "ADD":
                    prefValue = $"{"ADD"}{IncrementNumber}|{debCred}";
                    break;
                case "DDMM":
                    // With no day or month chosen, the method returns without writing, so
                    // PreferenceValue keeps its previous text.
                    if (SelectedMonth == null || SelectedDay == null)
                        return;
                    prefValue = $"{"DDMM"}{SelectedDay.DayNumberDD}{SelectedMonth.MonthNumberMM}|{debCred}";
                    break;
                case "DDMMYY":
                    if (SelectedMonth == null || SelectedDay == null)
                        return;
                    prefValue = $"{"DDMMYY"}{SelectedDay.DayNumberDD}{SelectedMonth.MonthNumberMM}{Year}|{debCred}";
                    break;
            }

            // An option DataValue outside the four cases leaves prefValue null, which clears the
            // stored value.
            UserPreference.PreferenceValue = prefValue;
        }

        #endregion
    }
}
