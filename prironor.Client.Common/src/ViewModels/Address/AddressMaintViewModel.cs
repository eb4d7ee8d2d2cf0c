/*
 * Edits one AddressDto in place. At initialize it loads six picklists and adds "(None)" and
 * "<New>" entries, then selects the entries that match the record's ids. It then marks the record
 * clean and keeps a deep-cloned snapshot. Each Selected setter copies the chosen id back into the
 * record unless list setup is in progress; for address type, city and county, an entry returned by
 * DropDownSvc.CheckForNew replaces the selection. SaveChanges validates the address, updates it,
 * then writes dirty or deleted date ranges against its id and refreshes the snapshot, which
 * CancelChanges and Cancel map back over the record.
 */
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace prironor.Client.Common.ViewModels.Address
{
    public class AddressMaintViewModel : MtViewModelBase
    {
        /// <summary>
        /// Snapshot of the address taken at initialize, after lists are set and the record marked
        /// clean, and after each save; CancelChanges and Cancel map it back over AddressRecord.
        /// </summary>
        private AddressDto _originalAddressRecord;
        #region Private variables
        private readonly IAddressDateRangeService _addressDateRangeSvc;
        /// <summary>
        /// While true, the Selected setters store the selection but skip CheckForNew and the write
        /// into AddressRecord.
        /// </summary>
        private bool _listSetupInProgress;
        private AddressDto _addressRecord;
        private BindingList<AddressTypeListDto> _addressTypeList;
        private AddressTypeListDto _selectedAddressType;
        private BindingList<CityListDto> _cityList;
        private CityListDto _selectedCity;
        private BindingList<StateListDto> _stateList;
        private StateListDto _selectedState;
        private BindingList<CountyListDto> _countyList;
        private CountyListDto _selectedCounty;
        private BindingList<CountryListDto> _countryList;
        private CountryListDto _selectedCountry;
        private BindingList<PhoneTypeListDto> _phoneTypeList;
        private PhoneTypeListDto _selectedPhoneType;
        #endregion
        /// <summary>
        /// The passed AddressDto is kept as the edited instance; lists, selections and the snapshot
        /// are set up later in OnInitialize.
        /// </summary>
        public AddressMaintViewModel(VmServicePkg svcPkg, AddressDto addressDto, IAddressDateRangeService dateRangeService) : base(svcPkg)
        {
            AddressRecord = addressDto;
            _addressDateRangeSvc = dateRangeService;
        }
        #region Screen Properties
        public AddressDto AddressRecord
        {
            get => _addressRecord;
            set => SetValue(ref _addressRecord, value);
        }

        public BindingList<AddressTypeListDto> AddressTypeList 
        { 
            get => _addressTypeList;
            set => SetValue(ref _addressTypeList, value);
        }

        public AddressTypeListDto SelectedAddressType
        {
            get => _selectedAddressType; 
            set
            {
                if (!SetValue(ref _selectedAddressType, value))
                {
                    return;
                }

                // Example: picking the "<New>" entry, whose id is the NewAddressType enum value,
                // lets CheckForNew return a replacement; assigning it re-enters this setter, which
                // copies that entry's id and name, and the outer call then copies the same values
                // again.
                if (!_listSetupInProgress && SelectedAddressType != null)
                {
                    AddressTypeListDto newItem = DropDownSvc.CheckForNew(DropDownNewItemTypeEnum.NewAddressType, value.AddressTypeId,AddressTypeList);
                    if (newItem != null)
                    {
                        SelectedAddressType = newItem;
                    }

                    AddressRecord.AddressTypeId = SelectedAddressType.AddressTypeId;
                    AddressRecord.AddressTypeName = SelectedAddressType.AddressTypeName;
                    // The event carries the final selection and is raised once; when CheckForNew
                    // replaced the entry, the recursive assignment raises it.
                    if (newItem == null)
                    {
                        OnAddressTypeChanged?.Invoke(this, new AddressTypeChangeEventArgs(SelectedAddressType.AddressTypeId, SelectedAddressType.AddressTypeName));
                    }
                }

                // Raised on every accepted change, including during list setup, so
                // StdAddressTypeName follows the selection.
                RaisePropertyChanged("StdAddressTypeName");
            }
        }
        public string StdAddressTypeName => SelectedAddressType?.AddressTypeName ?? string.Empty;

        public BindingList<CityListDto> CityList 
        { 
            get => _cityList;
            set => SetValue(ref _cityList, value);
        }

        public CityListDto SelectedCity
        {
            get => _selectedCity; 
            set
            {
                if (!SetValue(ref _selectedCity, value))
                {
                    return;
                }

                if (!_listSetupInProgress && SelectedCity != null)
                {
                    // check for new item
                    CityListDto newItem = DropDownSvc.CheckForNew(DropDownNewItemTypeEnum.NewCity, value.CityId, CityList);
                    if (newItem != null)
                    {
                        SelectedCity = newItem;
                    }

                    // Unlike address type, only the CityId is copied and no event is raised.
                    AddressRecord.CityId = SelectedCity.CityId;
                }
            }
        }

        public BindingList<StateListDto> StateList 
        { 
            get => _stateList;
            set => SetValue(ref _stateList, value);
        }

        public StateListDto SelectedState
        {
            get => _selectedState; 
            set
            {
                if (!SetValue(ref _selectedState, value))
                {
                    return;
                }

                if (!_listSetupInProgress && SelectedState != null)
                {
                    // State and country get no "<New>" entry, so their setters only copy the id.
                    AddressRecord.StateId = SelectedState.StateId;
                }
            }
        }

        public BindingList<CountyListDto> CountyList 
        { 
            get => _countyList;
            set => SetValue(ref _countyList, value);
        }

        public CountyListDto SelectedCounty
        {
            get => _selectedCounty; 
            set
            {
                if (!SetValue(ref _selectedCounty, value))
                {
                    return;
                }

                if (!_listSetupInProgress && SelectedCounty != null)
                {
                    CountyListDto newItem = DropDownSvc.CheckForNew(DropDownNewItemTypeEnum.NewCounty, value.CountyId, CountyList);
                    if (newItem != null)
                    {
                        SelectedCounty = newItem;
                    }

                    AddressRecord.CountyId = SelectedCounty.CountyId;
                }
            }
        }

        public BindingList<CountryListDto> CountryList 
        { 
            get => _countryList;
            set => SetValue(ref _countryList, value);
        }

        public CountryListDto SelectedCountry
        {
            get => _selectedCountry; 
            set
            {
                if (!SetValue(ref _selectedCountry, value))
                {
                    return;
                }

                if (!_listSetupInProgress && SelectedCountry != null)
                {
                    AddressRecord.CountryId = SelectedCountry.CountryId;
                }
            }
        }

        public BindingList<PhoneTypeListDto> PhoneTypeList 
        { 
            get => _phoneTypeList;
            set => SetValue(ref _phoneTypeList, value);
        }

        public PhoneTypeListDto SelectedPhoneType
        {
            get => _selectedPhoneType; 
            set
            {
                if (!SetValue(ref _selectedPhoneType, value))
                {
                    return;
                }

                if (!_listSetupInProgress && SelectedPhoneType != null)
                {
                    // The selected phone type's id is stored in HomePhoneType.
                    AddressRecord.HomePhoneType = SelectedPhoneType.PhoneTypeId;
                }
            }
        }

        public string AddressRangeDisplayText
        {
            get
            {
                // Returns an empty string outside the professional version, "(Any)" when there are
                // no ranges, otherwise the joined non-deleted ranges.
                if (!ApplicationService.IsProfessionalVersion)
                {
                    return string.Empty;
                }

                string rangeText = "(Any)";
                // Any() also counts deleted ranges, so when every range is deleted the loop adds
                // nothing and the result is an empty string rather than "(Any)".
                if (AddressRecord?.AddressDateRanges != null && AddressRecord.AddressDateRanges.Any())
                {
                    StringBuilder ranges = new StringBuilder();
                    foreach (AddressDateRangeDto range in AddressRecord.AddressDateRanges.Where(p => !p.IsDeleted))
                    {
                        if (ranges.Length > 0)
                        {
                            ranges.Append(", ");
                        }
                        // Example: two live ranges produce "From1 - To1, From2 - To2", with the
                        // comma only between entries.
                        ranges.Append(range.FromDisplayValueAbbr +" - "+ range.ToDisplayValueAbbr);
                    }
                    rangeText = ranges.ToString();
                }
                return rangeText;
            }
        }
        #endregion
        #region Controls events
        public event EventHandler<AddressTypeChangeEventArgs> OnAddressTypeChanged;
        public event EventHandler<DeletedRecordEventArgs> OnAddressDeleted;
        /// <summary>
        /// The sender is the AddressRecord, not this view model, and the bool is the record's new
        /// dirty state.
        /// </summary>
        public event EventHandler<bool> OnAddressDirtyChanged;
        #endregion
        #region Overrides

        protected override IResult OnInitialize(object[] args)
        {
            IResult result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            RaisePropertyChanged("AddressRangeDisplayText");
            // SetListSelections has just written ids into the record, and may have set
            // IsCurrentAddress, so marking it clean here keeps those writes from counting as
            // edits.
            AddressRecord.SetClean();

            // The snapshot is taken after marking clean, so Cancel and CancelChanges return to
            // this settled state.
            _originalAddressRecord = Mapper.DeepClone(AddressRecord);
            AddressRecord.OnIsDirtyChanged += (sender, b) =>
            {
                OnAddressDirtyChanged?.Invoke(AddressRecord, b);
            };
            return new Ok();
        }

        #endregion
        #region public methods

        public void CancelChanges()
        {
            // Restores the snapshot's values into the same AddressRecord instance, then reselects
            // the dropdown entries from the restored ids, and those setters write the ids back
            // again.
            _originalAddressRecord.Map().Over(AddressRecord);
            SetListSelections();
            RaisePropertyChanged("AddressRangeDisplayText");
        }

        public void DeleteAddress()
        {
            if (!InputSvc.DeleteRecord(1))
            {
                return;
            }

            // The id is read before deletion so the event can report it; on an error the result
            // goes to ExceptionSvc and no event is raised.
            int recId = AddressRecord.AddressId;
            IResult result = DataSvc.DeleteAsync(AddressRecord).Result;
            if (result.IsError == false)
            {
                OnAddressDeleted?.Invoke(this, new DeletedRecordEventArgs(recId));
            }
            else
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }

        public void Cancel()
        {
            // Unlike CancelChanges, this restores record values only; the dropdown selections and
            // the range text are left as they are.
            _originalAddressRecord.Map().Over(AddressRecord);
        }

        /// <summary>
        /// Returns true on success or when nothing needs saving, and false after a validation
        /// failure or a handled error.
        /// </summary>
        public bool SaveChanges(int parentRecordId)
        {
            if (!AddressRecord.IsDirty)
            {
                // A clean address with no dirty or deleted date ranges needs no write and counts
                // as success.
                if (AddressRecord.AddressDateRanges?.Count(p => p.IsDirty || p.IsDeleted) == 0)
                {
                    return true;
                }
            }
            else if (!ParentControl.ValidateChildren())
            {
                // Trigger any validation which is pending
                return false;
            }

            // Validate Date Ranges
            bool hasDateRanges = AddressRecord.AddressDateRanges?.Count(p=>!p.IsDeleted)  > 0;
            // Validation runs only when non-deleted ranges exist; an exception from the service is
            // reported and stops the save before anything is written.
            if (hasDateRanges)
            {
                try
                {
                    if (!_addressDateRangeSvc.ValidateRanges(AddressRecord.AddressDateRanges, false))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ExceptionSvc.HandleException(ex);
                    return false;
                }
            }

            // The parent's id is stamped on the address just before the write.
            AddressRecord.RecordId = parentRecordId;

            // Save Address
            IResult result = DataSvc.Update(AddressRecord);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Save Date Ranges
            if (AddressRecord.AddressDateRanges?.Any(p => p.IsDirty || p.IsDeleted) == true)
            {
                // Ranges are saved only after the address update, so SaveDateRanges stamps them
                // with the AddressId the record then holds; if a range fails, the address and any
                // earlier ranges stay written and false is returned.
                result = SaveDateRanges();
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }
            // Cancel now puts back the address as saved (with its id), so a new one is not written twice.
            _originalAddressRecord = Mapper.DeepClone(AddressRecord);
            return true;
        }

        public void EditDateRanges()
        {
            AddressDto student = AddressRecord;
            if (student == null)
            {
                return;
            }
           
            // The dialog gets the same AddressRecord instance wrapped in a ViewDataTDto, and the
            // range text is refreshed once the call returns.
            ViewDataTDto<AddressDto> dataToSend = new ViewDataTDto<AddressDto>(student);
            ViewSvc.OpenDialogWithParm("AddressDateRangeMaintView", dataToSend, ParentForm);

            RefreshAddressDateRangeText();
        }

        public void RefreshAddressDateRangeText()
        {
            RaisePropertyChanged("AddressRangeDisplayText");
        }
        public void AddAddressType(string value)
        {
            AddressTypeListDto newRecord = null;
            // The entry is selected only when ProcessNewItemEntered returns true and yields a
            // non-null record; assigning it runs the SelectedAddressType setter, which copies it
            // into AddressRecord. AddCity and AddCounty follow the same pattern.
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.NewAddressType, AddressTypeList,
                ref newRecord, value))
            {
                if (newRecord != null)
                {
                    SelectedAddressType = newRecord;
                }
            }
        }

        public void AddCity(string value)
        {
            CityListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.NewCity, 
                CityList, ref newRecord, value))
            {
                if (newRecord != null)
                {
                    SelectedCity = newRecord;
                }
            }
        }

        public void AddCounty(string value)
        {
            CountyListDto newRecord = null;
            if (DropDownSvc.ProcessNewItemEntered(DropDownNewItemTypeEnum.NewCounty,
                CountyList, ref newRecord, value))
            {
                if (newRecord != null)
                {
                    SelectedCounty = newRecord;
                }
            }
        }
        #endregion
        #region private methods
        private IResult SaveDateRanges()
        {
            // Each dirty or deleted range is stamped with the address's AddressId and
            // WorkspaceTypeId, then deleted or updated. The first error is returned at once and
            // later ranges are skipped.
            foreach (AddressDateRangeDto dateRange in AddressRecord.AddressDateRanges.Where(p=>p.IsDirty || p.IsDeleted))
            {
                dateRange.AddressId = AddressRecord.AddressId;
                dateRange.WorkspaceTypeId = AddressRecord.WorkspaceTypeId;
                IResult result = dateRange.IsDeleted 
                    ? DataSvc.Delete(dateRange) : DataSvc.Update(dateRange);
                if (result.IsError)
                {
                    return result;
                }
            }
            return new Ok();
        }
        private IResult SetupLists()
        {
            _listSetupInProgress = true;

            // Get raw lists
            try
            {
                // All six lists load before any entries are added; an exception from any of them
                // returns a DbError immediately.
                AddressTypeList = DataSvc.GetCollectionAsync<AddressTypeListDto>().Result;
                CityList =DataSvc.GetCollectionAsync<CityListDto>().Result;
                StateList = DataSvc.GetCollectionAsync<StateListDto>().Result;
                CountyList = DataSvc.GetCollectionAsync<CountyListDto>().Result;
                CountryList = DataSvc.GetCollectionAsync<CountryListDto>().Result;
                PhoneTypeList = DataSvc.GetCollectionAsync<PhoneTypeListDto>().Result;
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // "(None)" with id 0 is added only to city, state and county, so an id of 0 in those
            // fields has an entry to match.
            DropDownSvc.AddListItem(CityList, "(None)", 0);
            DropDownSvc.AddListItem(StateList, "(None)", 0);
            DropDownSvc.AddListItem(CountyList, "(None)", 0);

            // The "<New>" entries go at the end with the enum value as their id, the same values
            // the setters pass to CheckForNew.
            DropDownSvc.AddListItem(CityList, "<New>", (int)DropDownNewItemTypeEnum.NewCity, false, DropdownListPosition.End);
            DropDownSvc.AddListItem(AddressTypeList, "<New>", (int)DropDownNewItemTypeEnum.NewAddressType, false, DropdownListPosition.End);
            DropDownSvc.AddListItem(CountyList, "<New>", (int)DropDownNewItemTypeEnum.NewCounty, false, DropdownListPosition.End);

            // Match it the observable item
            _listSetupInProgress = false;
            SetListSelections();

            return new Ok();
        }
        private void SetListSelections()
        {
            // Address Type
            if (ApplicationService.IsProfessionalVersion)
            {
                SelectedAddressType = DropDownSvc.GetSystemListRecordOrDefault<AddressTypeListDto>(AddressRecord.AddressTypeId, AddressTypeList);
            }
            else
            {
                SelectOrCreateDefaultStandardAddressType();
            }
            SelectedCity = DropDownSvc.GetSystemListRecordOrDefault<CityListDto>(AddressRecord.CityId, CityList);
            SelectedState = DropDownSvc.GetSystemListRecordOrDefault<StateListDto>(AddressRecord.StateId, StateList);
            SelectedCounty = DropDownSvc.GetSystemListRecordOrDefault<CountyListDto>(AddressRecord.CountyId, CountyList);
            SelectedCountry = DropDownSvc.GetSystemListRecordOrDefault<CountryListDto>(AddressRecord.CountryId, CountryList);
            // Phone type passes PhoneTypeEnum.None to GetPhoneTypeRecordOrDefault.
            SelectedPhoneType = DropDownSvc.GetPhoneTypeRecordOrDefault<PhoneTypeListDto>(AddressRecord.HomePhoneType, PhoneTypeList, PhoneTypeEnum.None);
        }

        private void SelectOrCreateDefaultStandardAddressType()
        {
            UserPreferenceDto addrName = DataSvc.GetPreference(Preference.StandardAddressName);
            // The preferred name falls back to "Main Address" when the preference value is null or
            // empty.
            string defaultAddressName = addrName.PreferenceValue;
            if (string.IsNullOrEmpty(defaultAddressName))
            {
                defaultAddressName = "Main Address";
            }
            // The name is matched exactly, case-sensitively, against the loaded list.
            AddressTypeListDto defaultAddrListItem = AddressTypeList.FirstOrDefault(p => p.AddressTypeName == defaultAddressName);
            if (defaultAddrListItem == null)
            {
                defaultAddrListItem = new AddressTypeListDto()
                {
                    AddressTypeName = defaultAddressName,
                    IsDefault = true
                };
                // A missing default type is saved first and added to the list only when the save
                // succeeds; on an error neither the selection nor IsCurrentAddress changes.
                IResult result = DataSvc.Update(defaultAddrListItem);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
                AddressTypeList.Add(defaultAddrListItem);
            }
            SelectedAddressType = defaultAddrListItem;
            // Without the professional version, the record is always flagged as the current
            // address once a standard type is selected.
            AddressRecord.IsCurrentAddress = true;
        }
        #endregion
    }
}
