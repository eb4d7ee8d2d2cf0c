/*
 * Drives a bulk change of address fields across the selected member records. OnInitialize creates
 * an empty BulkChangeAddressDto and loads six picklists through DataSvc. It picks each list's
 * default, marks the settings clean, snapshots them, and then forwards their dirty flag to the
 * bulk update window as Address messages. Once initialization is over, the Selected setters copy
 * the chosen ids into SettingsDto. SaveChanges turns the settings into update DTOs through the
 * bulk update helper and sends them for member ids in batches of 100. When every batch succeeds,
 * it restores the snapshot through Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    public class ListBulkUpdAddressViewModel : MtViewModelBase
    {
        private readonly IBulkUpdateHelper _bulkUpdateHelper;
        private readonly List<WorkspaceListDto> _selectedMembers;
        /// <summary>
        /// Clean snapshot deep-cloned in OnInitialize, which Reset maps back onto SettingsDto.
        /// </summary>
        private BulkChangeAddressDto _origSettingsDto;
        private BulkChangeAddressDto _settingsDto;

        private BindingList<AddressTypeListDto> _addressTypeList;
        private AddressTypeListDto _selectedAddressType;

        private BindingList<PhoneTypeListDto> _homePhoneTypeList;
        private PhoneTypeListDto _selectedHomePhoneType;

        private BindingList<CityListDto> _cityList;
        private CityListDto _selectedCity;

        private BindingList<StateListDto> _stateList;
        private StateListDto _selectedState;

        private BindingList<CountyListDto> _countyList;
        private CountyListDto _selectedCounty;

        private BindingList<CountryListDto> _countryList;
        private CountryListDto _selectedCountry;

        public ListBulkUpdAddressViewModel(VmServicePkg svcPkg,
                                           List<WorkspaceListDto> selectedMembers,
                                           IBulkUpdateHelper bulkUpdateHelper) : base(svcPkg)
        {
            _selectedMembers = selectedMembers;
            _bulkUpdateHelper = bulkUpdateHelper;
        }

        public BulkChangeAddressDto SettingsDto
        {
            get => _settingsDto;
            set => SetValue(ref _settingsDto, value);
        }

        public BindingList<AddressTypeListDto> AddressTypeList
        {
            get => _addressTypeList;
            set => SetValue(ref _addressTypeList, value);
        }
        /// <summary>
        /// The address type is not copied into SettingsDto; ProcessUpdates reads it from here and
        /// stamps it on every update DTO.
        /// </summary>
        public AddressTypeListDto SelectedAddressType
        {
            get => _selectedAddressType;
            set => SetValue(ref _selectedAddressType, value);
        }

        public BindingList<PhoneTypeListDto> HomePhoneTypeList
        {
            get => _homePhoneTypeList;
            set => SetValue(ref _homePhoneTypeList, value);
        }

        public PhoneTypeListDto SelectedHomePhoneType
        {
            get => _selectedHomePhoneType;
            set
            {
                // Re-selecting the same item stops at SetValue. While IsInitializing is true, or
                // when the selection is null, SettingsDto keeps its current id.
                if (!SetValue(ref _selectedHomePhoneType, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.HomePhoneType = value.PhoneTypeId;
            }
        }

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
                if (!SetValue(ref _selectedCity, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.CityId = value.CityId;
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
                if (!SetValue(ref _selectedState, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.StateId = value.StateId;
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
                if (!SetValue(ref _selectedCounty, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.CountyId = value.CountyId;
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
                if (!SetValue(ref _selectedCountry, value)) return;
                if (!IsInitializing && value != null)
                    SettingsDto.CountryId = value.CountryId;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            SettingsDto = new BulkChangeAddressDto();
            var result = SetupLists();
            // If loading the lists fails, the error is returned before the settings are cleaned or
            // snapshotted and before dirty messaging is attached.
            if (result.IsError) return result;
            // Sets a clean baseline after setup, so the snapshot taken next is clean.
            SettingsDto.SetClean();
            _origSettingsDto = Mapper.DeepClone(SettingsDto);
            // Attached last, so only edits made after this point send dirty messages.
            SetDirtyMessaging();
            return new Ok();
        }


        public bool SaveChanges()
        {
            var recordIdList = new List<int>();
            SetBusyOn();

            try
            {
                var updateList = _bulkUpdateHelper.BuildUpdateList(SettingsDto);
                // An empty update list returns true without calling Reset, and the finally block
                // still clears the busy state.
                if (!updateList.Any()) return true;

                foreach (var member in _selectedMembers)
                {
                    // A batch is sent once 100 ids are collected, before the next id is added. For
                    // example, 250 members go out as 100, 100 and then 50 after the loop.
                    if (recordIdList.Count >= 100)
                    {
                        var idList = string.Join(",", recordIdList);
                        recordIdList.Clear();
                        // A failed batch stops the save; batches already sent stay applied, and
                        // Reset is skipped.
                        if (!ProcessUpdates(updateList, idList))
                            return false;
                    }
                    recordIdList.Add(member.RecordId);
                }

                // Sends the remaining partial batch, or the only batch when there are 100 or fewer
                // members.
                if (recordIdList.Any())
                {
                    var idList = string.Join(",", recordIdList);
                    if (!ProcessUpdates(updateList, idList))
                        return false;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception.
                SetBusyOff();
            }

            Reset();
            return true;
        }

        protected void Reset()
        {
            // Overwrites the existing SettingsDto in place, so the handler attached in
            // SetDirtyMessaging stays attached.
            Mapper.Map(_origSettingsDto).Over(SettingsDto);
            // Puts every picklist back on its default. Outside initialization the setters also
            // write those ids into SettingsDto, which is why SetClean follows.
            SetListSelections();
            SettingsDto.SetClean();
            Messenger.Default.Send(
                new MemberBulkUpdDirtyMessage(MemberBulkUpdType.Address, false),
                MessageToken.MemberBulkUpdateWindow);
        }

        private IResult SetupLists()
        {
            try
            {
                AddressTypeList = DataSvc.GetCollection<AddressTypeListDto>();
                CityList = DataSvc.GetCollection<CityListDto>();
                StateList = DataSvc.GetCollection<StateListDto>();
                CountyList = DataSvc.GetCollection<CountyListDto>();
                CountryList = DataSvc.GetCollection<CountryListDto>();
                HomePhoneTypeList = DataSvc.GetCollection<PhoneTypeListDto>();
            }
            catch (Exception e)
            {
                // Any load failure aborts setup. Lists assigned before the failing call keep their
                // values, and no defaults are selected.
                return new DbError(e);
            }
            
            DropDownSvc.AddListItem(AddressTypeList);
            DropDownSvc.AddListItem(CityList);
            DropDownSvc.AddListItem(StateList);
            DropDownSvc.AddListItem(CountyList);
            DropDownSvc.AddListItem(CountryList);
            DropDownSvc.AddListItem(HomePhoneTypeList);
            SetListSelections();

            return new Ok();
        }

        private void SetListSelections()
        {
            SelectedAddressType = DropDownSvc.GetListDefault(AddressTypeList);
            SelectedCity = DropDownSvc.GetListDefault(CityList);
            SelectedState = DropDownSvc.GetListDefault(StateList);
            SelectedCounty = DropDownSvc.GetListDefault(CountyList);
            SelectedCountry = DropDownSvc.GetListDefault(CountryList);
            SelectedHomePhoneType = DropDownSvc.GetListDefault(HomePhoneTypeList);
        }

        private void SetDirtyMessaging()
        {
            // Forwards each dirty-flag change of this settings instance as an Address message on
            // the MemberBulkUpdateWindow token.
            SettingsDto.OnIsDirtyChanged += (sender, isDirty) =>
                                            {
                                                Messenger.Default.Send(
                                                    new MemberBulkUpdDirtyMessage(MemberBulkUpdType.Address, isDirty),
                                                    MessageToken.MemberBulkUpdateWindow);
                                            };
        }

        private bool ProcessUpdates(IEnumerable<BulkUpdateDto> updateList, string recordIdList)
        {
            foreach (var bulkUpdateDto in updateList)
            {
                // The same DTO objects are reused for every batch, so each call overwrites the
                // previous batch's id list.
                bulkUpdateDto.MemberIdList = recordIdList;
                bulkUpdateDto.AddressTypeId = SelectedAddressType.AddressTypeId;
                bulkUpdateDto.UpdateTargetId = (int)MemberBulkUpdType.Address;
                bulkUpdateDto.IsLinkedToDatabase = true;
                bulkUpdateDto.SetDirty();
                var result = DataSvc.Update(bulkUpdateDto);
                // The first failing update is reported through ExceptionSvc, and the rest of this
                // batch is not sent.
                if (!result.IsError) continue;
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            return true;
        }
    }
}
