/*
 * Holds the state of the basic membership search form: picklists loaded through DataSvc, the
 * current choice in each, free-text filters, and two date filters (join date and expire date),
 * each made of a base date, a range string and an operator. OnInitialize loads everything once
 * through GetData, which fills the lists with SetupLists and then picks defaults with
 * SetDefaultSelections. That order matters, because the default picks search the lists. The view
 * pushes date-filter edits in through ProcessStartDateRangeChanged and ProcessEndDateRangeChanged
 * and reads them back through GetStartDateRangeData and GetEndDateRangeData. The two date
 * operators have no Query attribute, so the CheckConvertBasicOperator and CheckReloadBasicOperand
 * overrides move them in and out of query handling by column name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;
using prironor.Client.Common;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using Ok = prironor.Shared.Results.Ok;

namespace prironor.Client.Members.ViewModels
{
    public class MembershipListSearchBasicViewModel : WorkspaceSearchBasicViewModel
    {
        #region constructors

        public MembershipListSearchBasicViewModel(
            VmServicePkg svcPkg,
            ISearchCriteriaService searchCriteriaSvc,
            ViewDataOpenSearchDto searchViewData) : base(svcPkg, QuerySearchTypeEnum.Workspace, searchViewData, searchCriteriaSvc)
        {
            // Each instance gets its own pair of random keys. They are readonly, so every
            // DateRangeDataDto this view model builds for one filter carries the same key for the
            // life of the object.
            StartDateRangeKey = Guid.NewGuid().ToString();
            EndDateRangeKey = Guid.NewGuid().ToString();
        }

        #endregion

        #region properties

        private BindingList<GroupNameListDto> _groupNameList;

        public BindingList<GroupNameListDto> GroupNameList
        {
            get { return _groupNameList; }
            set { SetValue(ref _groupNameList, value, false); }
        }

        private GroupNameListDto _selectedGroupName;

        /// <summary>
        /// The Query attribute pairs this selection with the strings "clubs" and "id", and names
        /// GroupId as the value member plus the list and selected-item properties that go with it.
        /// The other picklist filters below follow the same five-argument pattern.
        /// </summary>
        [Query("clubs", "id", nameof(GroupNameListDto.GroupId), nameof(GroupNameList), nameof(SelectedGroupName))]
        public GroupNameListDto SelectedGroupName
        {
            get { return _selectedGroupName; }
            set { SetValue(ref _selectedGroupName, value, false); }
        }

        private BindingList<CityListDto> _cityList;

        public BindingList<CityListDto> CityList
        {
            get { return _cityList; }
            set { SetValue(ref _cityList, value, false); }
        }

        private CityListDto _selectedCity;

        [Query("member_address", "city_id", nameof(CityListDto.CityId), nameof(CityList), nameof(SelectedCity))]
        public CityListDto SelectedCity
        {
            get { return _selectedCity; }
            set { SetValue(ref _selectedCity, value, false); }
        }

        private BindingList<StateListDto> _stateList;

        public BindingList<StateListDto> StateList
        {
            get { return _stateList; }
            set { SetValue(ref _stateList, value, false); }
        }

        private StateListDto _selectedState;

        [Query("member_address", "state_id", nameof(StateListDto.StateId), nameof(StateList), nameof(SelectedState))]
        public StateListDto SelectedState
        {
            get { return _selectedState; }
            set { SetValue(ref _selectedState, value, false); }
        }

        private BindingList<CountyListDto> _countyList;

        public BindingList<CountyListDto> CountyList
        {
            get { return _countyList; }
            set { SetValue(ref _countyList, value, false); }
        }

        private CountyListDto _selectedCounty;

        [Query("member_address", "county_id", nameof(CountyListDto.CountyId), nameof(CountyList), nameof(SelectedCounty))]
        public CountyListDto SelectedCounty
        {
            get { return _selectedCounty; }
            set { SetValue(ref _selectedCounty, value, false); }
        }

        private BindingList<StatusCodeListDto> _statusCodeList;

        public BindingList<StatusCodeListDto> StatusCodeList
        {
            get { return _statusCodeList; }
            set { SetValue(ref _statusCodeList, value, false); }
        }

        /// <summary>
        /// Starts as an empty list rather than null, because OnStatusListChange and ResetQuery call
        /// Clear on it directly without a null check.
        /// </summary>
        private BindingList<StatusCodeListDto> _selectedStatusDtos = new BindingList<StatusCodeListDto>();

        /// <summary>
        /// This is the only multi-select filter. Its selected property is a whole list of status
        /// DTOs rather than a single item.
        /// </summary>
        [Query("members", "status_id", nameof(StatusCodeListDto.StatusId), nameof(StatusCodeList), nameof(SelectedStatusDtos))]
        public BindingList<StatusCodeListDto> SelectedStatusDtos
        {
            get { return _selectedStatusDtos; }
            set { SetValue(ref _selectedStatusDtos, value, false); }
        }

        private BindingList<CheckboxOption2StateListDto> _flagList;

        public BindingList<CheckboxOption2StateListDto> FlagList
        {
            get { return _flagList; }
            set { SetValue(ref _flagList, value, false); }
        }

        private CheckboxOption2StateListDto _selectedFlag;

        /// <summary>
        /// The value member is given as the literal "DataValue" rather than through nameof, as it
        /// is for SelectedCurrentAddress.
        /// </summary>
        [Query("members", "flag", "DataValue", nameof(FlagList), nameof(SelectedFlag))]
        public CheckboxOption2StateListDto SelectedFlag
        {
            get { return _selectedFlag; }
            set { SetValue(ref _selectedFlag, value, false); }
        }

        private BindingList<ActiveAddressOptionListDto> _currentAddressList;

        public BindingList<ActiveAddressOptionListDto> CurrentAddressList
        {
            get { return _currentAddressList; }
            set { SetValue(ref _currentAddressList, value, false); }
        }

        private ActiveAddressOptionListDto _selectedCurrentAddress;

        [Query("member_address", "display_ind", "DataValue", nameof(CurrentAddressList), nameof(SelectedCurrentAddress))]
        public ActiveAddressOptionListDto SelectedCurrentAddress
        {
            get { return _selectedCurrentAddress; }
            set { SetValue(ref _selectedCurrentAddress, value, false); }
        }

        private string _firstName;

        /// <summary>
        /// Text filters use the shorter three-argument Query form, which gives only the two strings
        /// and the property's own name, with no list or selection members.
        /// </summary>
        [Query("members", "fname", "FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set { SetValue(ref _firstName, value, false); }
        }

        private string _lastName;

        [Query("members", "lname", "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { SetValue(ref _lastName, value, false); }
        }

        private string _companyName;

        [Query("members", "company_name", "CompanyName")]
        public string CompanyName
        {
            get { return _companyName; }
            set { SetValue(ref _companyName, value, false); }
        }

        private string _zipCode;

        [Query("member_address", "zip", "ZipCode")]
        public string ZipCode
        {
            get { return _zipCode; }
            set { SetValue(ref _zipCode, value, false); }
        }

        private string _email;

        [Query("members", "email", "Email")]
        public string Email
        {
            get { return _email; }
            set { SetValue(ref _email, value, false); }
        }

        private string _displayId;

        [Query("members", "display_id", "DisplayId")]
        public string DisplayId
        {
            get { return _displayId; }
            set { SetValue(ref _displayId, value, false); }
        }

        private string _homePhone;

        [Query("member_address", "hmphone", "HomePhone")]
        public string HomePhone
        {
            get { return _homePhone; }
            set { SetValue(ref _homePhone, value, false); }
        }

        private string _workPhone;

        [Query("members", "wkphone", "WorkPhone")]
        public string WorkPhone
        {
            get { return _workPhone; }
            set { SetValue(ref _workPhone, value, false); }
        }

        private string _otherPhone;

        [Query("members", "othphone", "OtherPhone")]
        public string OtherPhone
        {
            get { return _otherPhone; }
            set { SetValue(ref _otherPhone, value, false); }
        }

        /// <summary>
        /// Has no Query attribute. It reaches the query only through CheckConvertBasicOperator and
        /// is restored through CheckReloadBasicOperand.
        /// </summary>
        private string _startDateOperator;

        public string StartDateOperator
        {
            get { return _startDateOperator; }
            set { SetValue(ref _startDateOperator, value, false); }
        }

        private DateTime? _startDate;

        [Query("members", "joindate", "StartDate")]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { SetValue(ref _startDate, value, false); }
        }

        private string _startDateRange;
        /// <summary>
        /// Passed to the DateRangeDataDto constructor in GetStartDateRangeData to identify the
        /// join-date range.
        /// </summary>
        public readonly string StartDateRangeKey;

        [Query("members", "joindate_range", "StartDateRange")]
        public string StartDateRange
        {
            get { return _startDateRange; }
            set { SetValue(ref _startDateRange, value, false); }
        }

        private string _endDateOperator;

        public string EndDateOperator
        {
            get { return _endDateOperator; }
            set { SetValue(ref _endDateOperator, value, false); }
        }

        private DateTime? _endDate;

        [Query("members", "expiredate", "EndDate")]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { SetValue(ref _endDate, value, false); }
        }

        private string _endDateRange;
        /// <summary>
        /// Passed to the DateRangeDataDto constructor in GetEndDateRangeData to identify the
        /// expire-date range.
        /// </summary>
        public readonly string EndDateRangeKey;

        [Query("members", "expiredate_range", "EndDateRange")]
        public string EndDateRange
        {
            get { return _endDateRange; }
            set { SetValue(ref _endDateRange, value, false); }
        }

        /// <summary>
        /// Guards OnInitialize so the lists are fetched only once per instance.
        /// </summary>
        private bool _initComplete;

        public bool InitComplete
        {
            get { return _initComplete; }
            set { SetValue(ref _initComplete, value, false); }
        }

        #endregion

        #region methods

        /// <summary>
        /// InitComplete is set only after GetData succeeds. A failed load returns its error and
        /// leaves the flag false, so the next call tries the whole load again. Once it is true,
        /// later calls return Ok without touching the lists.
        /// </summary>
        protected override IResult OnInitialize(params object[] args)
        {
            if (!InitComplete)
            {
                var result = GetData();
                if (result.IsError)
                    return result;
                InitComplete = true;
            }

            return new Ok();
        }

        /// <summary>
        /// Handle the status codes change event, as we are listening for item check events, not check changed events,
        /// thus we need to filter for selected items.
        /// </summary>
        /// <param name="itemCollection"></param>
        public void OnStatusListChange(ListViewCheckedItemCollection itemCollection)
        {
            // The selection is rebuilt from scratch on every call, so it mirrors exactly the
            // checked collection passed in. An empty collection leaves no statuses selected.
            SelectedStatusDtos.Clear();
            foreach (ListViewDataItem item in itemCollection)
            {
                // Checked items whose bound object is not a StatusCodeListDto are skipped.
                if (item.DataBoundItem is StatusCodeListDto statusDto)
                {
                    SelectedStatusDtos.Add(statusDto);
                }
            }
        }

        /// <summary>
        /// The first four picks use First, which throws InvalidOperationException if a list has no
        /// item with IsDefaultProperty set. Inside GetData that exception becomes a DbError, but
        /// from ResetQuery it propagates to the caller. Flag and current address use
        /// FirstOrDefault, so their selection becomes null when no default exists.
        /// </summary>
        protected override void SetDefaultSelections()
        {
            SelectedGroupName = GroupNameList.First(p => p.IsDefaultProperty);
            SelectedCity = CityList.First(p => p.IsDefaultProperty);
            SelectedState = StateList.First(p => p.IsDefaultProperty);
            SelectedCounty = CountyList.First(p => p.IsDefaultProperty);
            SelectedFlag = FlagList.FirstOrDefault(p => p.IsDefaultProperty);
            SelectedCurrentAddress = CurrentAddressList.FirstOrDefault(p => p.IsDefaultProperty);
        }

        /// <summary>
        /// Clears the text filters and the status selection, then restores the single-choice
        /// picklists through SetDefaultSelections. The date fields, range strings and operators are
        /// not touched here.
        /// </summary>
        public override void ResetQuery()
        {
            FirstName = null;
            LastName = null;
            CompanyName = null;
            ZipCode = null;
            Email = null;
            DisplayId = null;
            HomePhone = null;
            WorkPhone = null;
            OtherPhone = null;
            SelectedStatusDtos.Clear();
            // Clearing SelectedStatusDtos alone would leave each status item's own IsSelected flag
            // set, so every item is unchecked as well.
            foreach (var statusDto in StatusCodeList)
            {
                statusDto.IsSelected = false;
            }

            SetDefaultSelections();
        }

        /// <summary>
        /// The operator depends on whether a range string is present. With StartDateRange null or
        /// "", Operator takes StartDateOperator as is. With any non-empty range it is forced to the
        /// literal "Within Range ([a,b])", whatever StartDateOperator holds.
        /// </summary>
        public DateRangeDataDto GetStartDateRangeData()
        {
            return new DateRangeDataDto(StartDateRangeKey)
            {
                BaseDate = StartDate,
                DateRange = StartDateRange,
                Operator = string.IsNullOrEmpty(StartDateRange) ? StartDateOperator : "Within Range ([a,b])"
            };
        }

        /// <summary>
        /// Same rule as GetStartDateRangeData, applied to the expire-date fields and
        /// EndDateRangeKey.
        /// </summary>
        public DateRangeDataDto GetEndDateRangeData()
        {

            return new DateRangeDataDto(EndDateRangeKey)
            {
                BaseDate = EndDate,
                DateRange = EndDateRange,
                Operator = string.IsNullOrEmpty(EndDateRange) ? EndDateOperator : "Within Range ([a,b])"
            };
        }

        /// <summary>
        /// Get the data needed for the viewmodel to operate.
        /// </summary>
        /// <returns></returns>
        private IResult GetData()
        {
            try
            {
                // Lists must be filled before defaults are chosen, because SetDefaultSelections
                // calls First and FirstOrDefault on them.
                SetupLists();
                SetDefaultSelections();
            }
            catch (Exception ex)
            {
                // Any exception from loading or from choosing defaults, including a missing
                // default item, is returned as a DbError instead of being thrown.
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// Tasks to setup the class.
        /// </summary>
        private void SetupLists()
        {
            // Each list is replaced by a fresh collection from DataSvc, so earlier selections may
            // no longer refer to items in the new lists until SetDefaultSelections runs.
            GroupNameList = DataSvc.GetCollection<GroupNameListDto>();
            CityList = DataSvc.GetCollection<CityListDto>();
            StateList = DataSvc.GetCollection<StateListDto>();
            CountyList = DataSvc.GetCollection<CountyListDto>();
            StatusCodeList = DataSvc.GetCollection<StatusCodeListDto>();
            FlagList = DataSvc.GetCollection<CheckboxOption2StateListDto>();
            CurrentAddressList = DataSvc.GetCollection<ActiveAddressOptionListDto>();
            
            // Only the group, city, state and county lists get an "(Any)" entry with value 0,
            // placed first. The status, flag and current-address lists are used exactly as loaded.
            DropDownSvc.AddListItem(GroupNameList, "(Any)", 0, true, DropdownListPosition.First);
            DropDownSvc.AddListItem(CityList, "(Any)", 0, true, DropdownListPosition.First);
            DropDownSvc.AddListItem(StateList, "(Any)", 0, true, DropdownListPosition.First);
            DropDownSvc.AddListItem(CountyList, "(Any)", 0, true, DropdownListPosition.First);
        }

        /// <summary>
        /// intercept some things before generation, to handle reverses
        /// </summary>
        /// <param name="currentOperand"></param>
        /// <param name="columnDto"></param>
        protected override void CheckConvertBasicOperator(ref string currentOperand, ColumnDetailDto columnDto)
        {
            // The column name is lower-cased first, so for example "JoinDate_Range" becomes
            // "joindate_range" and takes StartDateOperator. Both the date column and its range
            // column share the same operator property. Any other column leaves currentOperand as
            // it came in.
            switch ((columnDto.ColumnName.ToLowerInvariant()))
            {
                case "expiredate":
                case "expiredate_range":
                    currentOperand = EndDateOperator;
                    return;
                case "joindate":
                case "joindate_range":
                    currentOperand = StartDateOperator;
                    return;
            }
        }

        /// <summary>
        /// Reload the operator property if needed. Used when reversing the queries.
        /// </summary>
        /// <param name="columnDto"></param>
        /// <param name="operand"></param>
        protected override void CheckReloadBasicOperand(ColumnDetailDto columnDto, string operand)
        {
            // This is the reverse of CheckConvertBasicOperator and uses the same
            // column-to-property mapping. For a column such as "ExpireDate", the operand is stored
            // in EndDateOperator. Other columns are ignored.
            switch ((columnDto.ColumnName.ToLowerInvariant()))
            {
                case "expiredate":
                case "expiredate_range":
                    EndDateOperator = operand;
                    return;
                case "joindate":
                case "joindate_range":
                    StartDateOperator = operand;
                    return;
            }
        }

        /// <summary>
        /// Copies all three parts of the message, so GetStartDateRangeData later rebuilds the same
        /// filter. Null message values overwrite the existing ones.
        /// </summary>
        public void ProcessStartDateRangeChanged(DateRangeSearchChangedMessage msg)
        {
            StartDate = msg.BaseDate;
            StartDateRange = msg.DateRange;
            StartDateOperator = msg.Operator;
        }

        /// <summary>
        /// The expire-date counterpart of ProcessStartDateRangeChanged, read back by
        /// GetEndDateRangeData.
        /// </summary>
        public void ProcessEndDateRangeChanged(DateRangeSearchChangedMessage msg)
        {
            EndDate = msg.BaseDate;
            EndDateRange = msg.DateRange;
            EndDateOperator = msg.Operator;
        }

        #endregion
    }
}
