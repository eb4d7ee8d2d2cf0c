/*
 * Quick search for members by first name, last name, company, postal code and city, state or
 * county. SetupLists loads the three place lists, adds an "(Any)" entry with id -1 to each, and
 * then resets all criteria. Search maps -1 selections and empty text to null, asks the user before
 * running with no criteria, and then fetches results of type T for three quick-select types.
 * Results are added to the grid while the busy state is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Client.Common.ViewModels.Search
{
    public class QuickSearchMemberViewModel<T> : QuickSearchViewModelBase<T> where T : class, IQuickSearchResultDto, new()
    {
        //========================================================
        // Private fields
        //========================================================
        private BindingList<CityListDto> _cityList;
        /// <summary>
        /// The selected place entries use id -1 for "(Any)", and Search treats that id as no
        /// filter.
        /// </summary>
        private CityListDto _selectedCity;
        private BindingList<StateListDto> _stateList;
        private StateListDto _selectedState;
        private BindingList<CountyListDto> _countyList;
        private CountyListDto _selectedCounty;
        private string _firstName, _lastName;
        private string _companyName;
        private string _postalCode;
        
        
        
        //========================================================
        // Constructor
        //========================================================
        public QuickSearchMemberViewModel(VmServicePkg svcPkg, QuickSelectTypeEnum quickSelectType) : base(svcPkg, quickSelectType)
        {
        }



        //========================================================
        // Public Properties
        //======================================================== 
        public BindingList<CityListDto> CityList
        {
            get => _cityList;
            set => SetValue(ref _cityList, value);
        }
        public CityListDto SelectedCity
        {
            get => _selectedCity;
            set => SetValue(ref _selectedCity, value);
        }
        public BindingList<StateListDto> StateList
        {
            get => _stateList;
            set => SetValue(ref _stateList, value);
        }
        public StateListDto SelectedState
        {
            get => _selectedState;
            set => SetValue(ref _selectedState, value);
        }
        public BindingList<CountyListDto> CountyList
        {
            get => _countyList;
            set => SetValue(ref _countyList, value);
        }
        public CountyListDto SelectedCounty
        {
            get => _selectedCounty;
            set => SetValue(ref _selectedCounty, value);
        }
        public string FirstName
        {
            get => _firstName;
            set => SetValue(ref _firstName, value);
        }
        public string LastName
        {
            get => _lastName;
            set => SetValue(ref _lastName, value);
        }
        public string CompanyName
        {
            get => _companyName;
            set => SetValue(ref _companyName, value);
        }
        public string PostalCode
        {
            get => _postalCode;
            set => SetValue(ref _postalCode, value);
        }

        
        
        
        //========================================================
        // Public Methods
        //========================================================
        public override void Reset()
        {
            // Each drop-down is reset through DropDownSvc using -1, the id that SetupLists gives
            // the "(Any)" entry.
            SelectedCity = DropDownSvc.GetSystemListRecordOrSpecific(-1, CityList, -1);
            SelectedState = DropDownSvc.GetSystemListRecordOrSpecific(-1, StateList, -1);
            SelectedCounty = DropDownSvc.GetSystemListRecordOrSpecific(-1, CountyList, -1);

            FirstName = null;
            LastName = null;
            CompanyName = null;
            PostalCode = null;
        }
        public override void Search()
        {
            // The previous selection is cleared even if the user later declines a search with no
            // criteria.
            SelectedRecords?.Clear();
            
            // A null selection and an id of -1 both give a null filter. For example, "(Any)" with
            // CityId -1 leaves cityId null.
            int? cityId = null;
            if (SelectedCity != null)
            {
                if (SelectedCity.CityId != -1)
                {
                    cityId = SelectedCity.CityId;
                }
            }
            int? stateId = null;
            if (SelectedState != null)
            {
                if (SelectedState.StateId != -1)
                {
                    stateId = SelectedState.StateId;
                }
            }
            int? countyId = null;
            if (SelectedCounty != null)
            {
                if (SelectedCounty.CountyId != -1)
                {
                    countyId = SelectedCounty.CountyId;
                }
            }

            // Ensure minimum search criteria
            var firstName = string.IsNullOrEmpty(FirstName) ? null : FirstName;
            // Empty text becomes null, so an empty box and a null one mean the same. A value made
            // only of spaces still counts as a criterion.
            var lastName = string.IsNullOrEmpty(LastName) ? null : LastName;
            var companyName = string.IsNullOrEmpty(CompanyName) ? null : CompanyName;
            var postalCode = string.IsNullOrEmpty(PostalCode) ? null : PostalCode;

            if (cityId == null && stateId == null && countyId == null && string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(lastName) &&
                                            string.IsNullOrEmpty(companyName) && string.IsNullOrEmpty(postalCode))
            {
                // "member" is passed to the prompt. A false answer returns before the busy state
                // is set.
                if (!InputSvc.SearchWithoutCriteria("member")) // Don't perform search
                {
                    return; 
                } 
            }

            // Results are gathered into a list first and then added to the grid in one call.
            List<T> searchResults = new List<T>();

            try
            {
                SetBusyOn();
                
                // Three quick-select types share one query. Any other type throws, the catch below
                // hands the exception to ExceptionSvc, and finally always turns the busy state
                // off.
                switch (QuickSelectType)
                {
                    case QuickSelectTypeEnum.MemberName:
                    case QuickSelectTypeEnum.SingleAttendeeSearch:
                    case QuickSelectTypeEnum.MultiAttendeeSearch:
                        // Arguments go in this order: first name, last name, company, city id,
                        // state id, postal code, county id.
                        foreach (var item in DataSvc.GetCollection<T>(firstName, lastName, companyName, cityId, stateId, 
                            postalCode, countyId))
                        {
                            searchResults.Add(item);
                        }

                        AddResultsToGrid(searchResults);
                        break;

                    default:
                        throw new ApplicationException($"Unsupported QuickSelectType {QuickSelectType} in Search");
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
            
        }
        public override IResult SetupLists()
        {
            try
            {
                //==================
                // City
                //==================
                CityList = DataSvc.GetCollection<CityListDto>();
               
                //==================
                // State
                //==================
                StateList = DataSvc.GetCollection<StateListDto>();

                //==================
                // County
                //==================
                CountyList = DataSvc.GetCollection<CountyListDto>();
                
            }
            catch (Exception e)
            {
                // A failure in any of the three loads returns before the "(Any)" entries are added
                // and before Reset runs.
                return new Shared.Results.DbError(e);
            }

            //===================================================
            //adding (Any) list item to every ddl
            //===================================================
            DropDownSvc.AddListItem(CityList, "(Any)", -1, true);
            DropDownSvc.AddListItem(StateList, "(Any)", -1, true);
            DropDownSvc.AddListItem(CountyList, "(Any)", -1, true);

            // Reset runs after the "(Any)" entries exist, so each list can select its -1 entry.
            Reset();

            return new Shared.Results.Ok();
        }
    }
}
