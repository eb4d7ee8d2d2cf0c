/*
 * Holds one row of default address settings, read by the parameterless stored procedure named in
 * the class attribute. The row covers city, state, county, country, address type and a home phone
 * type, each an int mapped to a column by DbColumn. Every setter hands the new value and the
 * property's name to SetValue from DtoBase instead of writing the field directly.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetSingle("sp_SYS_GetAddressDefaults", new string[] { })]
    public class AddressDefaultsDto : DtoBase
    {
        // No column feeds this property, and it always returns an empty string whatever the id
        // fields hold.
        public string Address => string.Empty;

        private int _cityId;
        [DbColumn("city_id", null, nameof(CityId))]
        public int CityId
        {
            get => _cityId;
            set => SetValue(ref _cityId, value, nameof(CityId));
        }

        private int _stateId;
        [DbColumn("state_id", null, nameof(StateId))]
        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value, nameof(StateId));
        }

        private int _countyId;
        [DbColumn("county_id", null, nameof(CountyId))]
        public int CountyId
        {
            get => _countyId;
            set => SetValue(ref _countyId, value, nameof(CountyId));
        }

        private int _countryId;
        [DbColumn("country_id", null, nameof(CountryId))]
        public int CountryId
        {
            get => _countryId;
            set => SetValue(ref _countryId, value, nameof(CountryId));
        }

        private int _addressTypeId;
        [DbColumn("address_type_id", null, nameof(AddressTypeId))]
        public int AddressTypeId
        {
            get => _addressTypeId;
            set => SetValue(ref _addressTypeId, value, nameof(AddressTypeId));
        }

        private int _homePhoneType;
        // The column name hmphcd is used as it stands, and only this attribute links it to
        // HomePhoneType.
        [DbColumn("hmphcd", null, nameof(HomePhoneType))]
        public int HomePhoneType
        {
            get => _homePhoneType;
            set => SetValue(ref _homePhoneType, value, nameof(HomePhoneType));
        }


    }
}
