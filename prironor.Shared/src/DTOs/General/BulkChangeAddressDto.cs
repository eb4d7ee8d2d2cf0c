/*
 * Carries the address values for a bulk change across selected members, and has no stored
 * procedure attributes of its own. Each value property maps to an address column. Six bool flags
 * sit on the columns for address, city, state, county, zip and home phone. Country and home phone
 * type have no clear flag. Unlike in AddressDto, the id columns here are not flagged
 * ZeroIntIsNull.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// The address values set on the selected members by a bulk change. Each IsClear flag shares the
    /// DbColumn name of the value it clears, so a changed flag clears that column instead of setting
    /// it.
    /// </summary>
    public class BulkChangeAddressDto : DtoBase
    {
        private string _address;
        [DbColumn("address")]
        public string Address
        {
            get => _address;
            set => SetValue(ref _address, value, nameof(Address));
        }

        private int _cityId;
        /// <summary>
        /// A new instance holds 0 here and in the state, county and country ids, with no
        /// ZeroIntIsNull flag on any of them.
        /// </summary>
        [DbColumn("city_id")]
        public int CityId
        {
            get => _cityId;
            set => SetValue(ref _cityId, value, nameof(CityId));
        }

        private int _stateId;
        [DbColumn("state_id")]
        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value, nameof(StateId));
        }

        private int _countyId;
        [DbColumn("county_id")]
        public int CountyId
        {
            get => _countyId;
            set => SetValue(ref _countyId, value, nameof(CountyId));
        }

        private int _countryId;
        [DbColumn("country_id")]
        public int CountryId
        {
            get => _countryId;
            set => SetValue(ref _countryId, value, nameof(CountryId));
        }

        private string _zip;
        [DbColumn("zip")]
        public string Zip
        {
            get => _zip;
            set => SetValue(ref _zip, value, nameof(Zip));
        }

        private string _homePhone;
        [DbColumn("hmphone")]
        public string HomePhone
        {
            get => _homePhone;
            set => SetValue(ref _homePhone, value, nameof(HomePhone));
        }

        private int _homePhoneType;
        [DbColumn("hmphcd")]
        public int HomePhoneType
        {
            get => _homePhoneType;
            set => SetValue(ref _homePhoneType, value, nameof(HomePhoneType));
        }

        private bool _isClearAddress;
        /// <summary>
        /// Two members now map to the address column, and the same pairing holds for the five flags
        /// below. A column name alone therefore does not pick one property; the members have to be
        /// told apart by type or name.
        /// </summary>
        [DbColumn("address")]
        public bool IsClearAddress
        {
            get => _isClearAddress;
            set => SetValue(ref _isClearAddress, value, nameof(IsClearAddress));
        }

        private bool _isClearCity;
        [DbColumn("city_id")]
        public bool IsClearCity
        {
            get => _isClearCity;
            set => SetValue(ref _isClearCity, value, nameof(IsClearCity));
        }

        private bool _isClearState;
        [DbColumn("state_id")]
        public bool IsClearState
        {
            get => _isClearState;
            set => SetValue(ref _isClearState, value, nameof(IsClearState));
        }

        private bool _isClearCounty;
        [DbColumn("county_id")]
        public bool IsClearCounty
        {
            get => _isClearCounty;
            set => SetValue(ref _isClearCounty, value, nameof(IsClearCounty));
        }

        private bool _isClearZip;
        [DbColumn("zip")]
        public bool IsClearZip
        {
            get => _isClearZip;
            set => SetValue(ref _isClearZip, value, nameof(IsClearZip));
        }

        private bool _isClearHomePhone;
        /// <summary>
        /// Last of the clear flags; like the others it starts false on a new instance.
        /// </summary>
        [DbColumn("hmphone")]
        public bool IsClearHomePhone
        {
            get => _isClearHomePhone;
            set => SetValue(ref _isClearHomePhone, value, nameof(IsClearHomePhone));
        }
    }
}
