using System;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// Basic search criteria for the group list; each [Query] property maps a screen control to a
    /// table and column in the saved search criteria.
    /// </summary>
    public class GroupListSearchBasicViewModel : WorkspaceSearchBasicViewModel
    {
        #region Backing Fields

        /// <summary>
        /// Set while GroupSearchName is written from the group dropdown or its text, so that
        /// GroupSearchName does not write back into GroupNameText and loop.
        /// </summary>
        bool _settingGroup;
        BindingList<GroupNameListDto> _groupList;
        GroupNameListDto _selectedGroup;
        string _groupNameText;
        BindingList<StateListDto> _stateList;
        StateListDto _selectedState;
        BindingList<CityListDto> _cityList;
        CityListDto _selectedCity;
        BindingList<CountyListDto> _countyList;
        CountyListDto _selectedCounty;
        BindingList<ActiveAddressOptionListDto> _currentAddressList;
        ActiveAddressOptionListDto _selectedCurrentAddress;
        string _groupSearchName;
        string _zipCode;
        string _groupEmail;
        string _groupWebsite;
        string _contactName;
        string _homePhone;
        bool _initComplete;

        #endregion

        #region Constructor

        public GroupListSearchBasicViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc, ViewDataOpenSearchDto searchViewData) :
            base(svcPkg, QuerySearchTypeEnum.SearchBasic, searchViewData, searchCriteriaSvc)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The collection of group names used for the Group Name search dropdown.
        /// </summary>
        public BindingList<GroupNameListDto> GroupList
        {
            get { return _groupList; }
            set { SetValue(ref _groupList, value); }
        }

        /// <summary>
        /// The chosen instance from the GroupList collection
        /// </summary>
        public GroupNameListDto SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                SetValue(ref _selectedGroup, value);

                // The "(Any)" entry is added with value 0, so picking it leaves GroupSearchName as
                // it was; only a real group copies its name into the search text.
                if (value != null && value.DataValueProperty != 0)
                {
                    // The flag must be raised before the assignment and cleared after; leaving it
                    // set would stop later typed search names from reaching GroupNameText.
                    _settingGroup = true;
                    GroupSearchName = value.GroupName;
                    _settingGroup = false;
                }
            }
        }

        /// <summary>
        /// The Text value of the selected Group Name 
        /// </summary>
        public string GroupNameText
        {
            get { return _groupNameText; }
            set
            {
                // Keep the raw text for the bound property, but search on null when "(Any)" is
                // shown, so the placeholder is never used as a group name.
                var tmpGroupName = value;

                SetValue(ref _groupNameText, value);
                if (value == "(Any)")
                    tmpGroupName = null;

                // Without the flag, GroupSearchName would set GroupNameText again and overwrite
                // "(Any)" with null.
                _settingGroup = true;
                GroupSearchName = tmpGroupName;
                _settingGroup = false;
            }
        }

        /// <summary>
        /// The collection of states names used for the State search dropdown.
        /// </summary>
        public BindingList<StateListDto> StateList
        {
            get { return _stateList; }
            set { SetValue(ref _stateList, value); }
        }

        /// <summary>
        /// The chosen instance from the StateList collection.
        /// </summary>
        [Query("club_address", "state_id", "StateId", nameof(StateList), nameof(SelectedState))]
        public StateListDto SelectedState
        {
            get { return _selectedState; }
            set { SetValue(ref _selectedState, value); }
        }

        /// <summary>
        /// The collection of city names used for the City search dropdown.
        /// </summary>
        public BindingList<CityListDto> CityList
        {
            get { return _cityList; }
            set { SetValue(ref _cityList, value); }
        }

        /// <summary>
        /// The chosen instance from the CityList collection.
        /// </summary>
        [Query("club_address", "city_id", "CityId", nameof(CityList), nameof(SelectedCity))]
        public CityListDto SelectedCity
        {
            get { return _selectedCity; }
            set { SetValue(ref _selectedCity, value); }
        }

        /// <summary>
        /// The collection of county names used for the County search dropdown.
        /// </summary>
        public BindingList<CountyListDto> CountyList
        {
            get { return _countyList; }
            set { SetValue(ref _countyList, value); }
        }

        /// <summary>
        /// The chosen instance from the CountyList collection.
        /// </summary>
        [Query("club_address", "county_id", "CountyId", nameof(CountyList), nameof(SelectedCounty))]
        public CountyListDto SelectedCounty
        {
            get { return _selectedCounty; }
            set { SetValue(ref _selectedCounty, value); }
        }

        /// <summary>
        /// The collection of club address names used for the CurrentOnly search dropdown.
        /// </summary>
        public BindingList<ActiveAddressOptionListDto> CurrentAddressList
        {
            get { return _currentAddressList; }
            set { SetValue(ref _currentAddressList, value); }
        }

        /// <summary>
        /// The chosen instance from the CurrentAddressList collection.
        /// </summary>
        [Query("club_address", "display_ind", "DataValue", nameof(CurrentAddressList),
            nameof(SelectedCurrentAddress))]
        public ActiveAddressOptionListDto SelectedCurrentAddress
        {
            get { return _selectedCurrentAddress; }
            set { SetValue(ref _selectedCurrentAddress, value); }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the controls with the dropdown GroupSearchNameComboBox.
        /// </summary>
        [Query("clubs", "clubname", nameof(GroupSearchName))]
        public string GroupSearchName
        {
            get { return _groupSearchName; }
            set
            {
                SetValue(ref _groupSearchName, value);
                // Only a direct write, such as restoring saved criteria or ResetQuery, pushes the
                // name back into the combo text; writes made from the dropdown are skipped.
                if (!_settingGroup)
                    GroupNameText = value;
            }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the Zip control. The query value is zip code.
        /// </summary>
        [Query("club_address", "zip", nameof(ZipCode))]
        public string ZipCode
        {
            get { return _zipCode; }
            set { SetValue(ref _zipCode, value); }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the Email control. The query value is email address.
        /// </summary>
        [Query("clubs", "club_email", nameof(GroupEmail))]
        public string GroupEmail
        {
            get { return _groupEmail; }
            set { SetValue(ref _groupEmail, value); }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the Website control. The query value is website.
        /// </summary>
        [Query("clubs", "club_website", nameof(GroupWebsite))]
        public string GroupWebsite
        {
            get { return _groupWebsite; }
            set { SetValue(ref _groupWebsite, value); }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the Contact control. The query value is contact name.
        /// </summary>
        [Query("clubs", "contactname", nameof(ContactName))]
        public string ContactName
        {
            get { return _contactName; }
            set { SetValue(ref _contactName, value); }
        }

        /// <summary>
        /// This property is used to store and retrieve the Search Criteria
        /// from the Phone control. The query value is a club phone number.
        /// </summary>
        [Query("club_address", "hmphone", nameof(HomePhone))]
        public string HomePhone
        {
            get { return _homePhone; }
            set { SetValue(ref _homePhone, value); }
        }
    
        /// <summary>
        /// Allows the lookup dropdown setup to occur only once. Without this, every time
        /// this form opens, the lookup dropdowns are refreshed.
        /// </summary>
        public bool InitComplete
        {
            get { return _initComplete; }
            set { SetValue(ref _initComplete, value); }
        }

        #endregion

        #region Methods
  
        protected override IResult OnInitialize(object[] args)
        {
            // Set up lookup dropdowns only once for this form
            if (!InitComplete)
            {
                // A failure here leaves InitComplete false, so the lists are loaded again on the
                // next initialize.
                var result = SetupDropdowns();
                if (result.IsError)
                    return result;

                InitComplete = true;
            }

            // On later opens the already loaded lists and current selections are kept as they are.
            return new Ok();
        }

        public override void ResetQuery()
        {
            // Set all autocomplete control text values to null
            GroupSearchName = null;
            ZipCode = null;
            GroupEmail = null;
            GroupWebsite = null;
            HomePhone = null;
            ContactName = null;

            // Set controls to defaults
            SetDefaultSelections();
        }
     
        protected override void SetDefaultSelections()
        {
            // First throws if a list has no default entry; the group, city, state and county lists
            // get the "(Any)" item added as default in SetupLists, so this relies on SetupLists
            // having run.
            SelectedGroup = GroupList.First(p => p.IsDefaultProperty);
            SelectedCity = CityList.First(p => p.IsDefaultProperty);
            SelectedState = StateList.First(p => p.IsDefaultProperty);
            SelectedCounty = CountyList.First(p => p.IsDefaultProperty);
            // FirstOrDefault is used because no "(Any)" item is added to this list, so it may have
            // no default and the selection can end up null.
            SelectedCurrentAddress = CurrentAddressList.FirstOrDefault(p => p.IsDefaultProperty);
        }

        /// <summary>
        ///  Sets data so it can be bound after the screen is active.
        ///  Note: The reason we do this is to allow the form to display faster.
        /// </summary>
        IResult SetupDropdowns()
        {
            // Any failure while loading or selecting is returned as a DbError result instead of
            // being thrown to the caller.
            try
            {
                SetupLists();
                // Must follow SetupLists, because the default selections read the lists it fills.
                SetDefaultSelections();

                return new Ok();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }
        }

        /// <summary>
        /// Loads every lookup list from the data service and puts a default "(Any)" item with value
        /// 0 at the top of each list except CurrentAddressList.
        /// </summary>
        private void SetupLists()
        {
            GroupList = DataSvc.GetCollection<GroupNameListDto>();
            CityList = DataSvc.GetCollection<CityListDto>();
            StateList = DataSvc.GetCollection<StateListDto>();
            CountyList = DataSvc.GetCollection<CountyListDto>();
            CurrentAddressList = DataSvc.GetCollection<ActiveAddressOptionListDto>();

            // Add "(Any)" item to top of each dropdown list
            DropDownSvc.AddListItem(GroupList, "(Any)", 0, true, DropdownListPosition.Top);
            DropDownSvc.AddListItem(CityList, "(Any)", 0, true, DropdownListPosition.Top);
            DropDownSvc.AddListItem(StateList, "(Any)", 0, true, DropdownListPosition.Top);
            DropDownSvc.AddListItem(CountyList, "(Any)", 0, true, DropdownListPosition.Top);
        }


        #endregion
    }
}
