/*
 * Holds one address of a member or group together with the date ranges in which it applies. It is
 * read by record id and workspace type and saved through its own modify procedure. The address
 * type name is read along with the type id but carries IgnoreOnUpdate, so of the two only the id
 * is among the saved columns. City, state, county and country ids are flagged ZeroIntIsNull. The
 * date ranges are a separate list of AddressDateRangeDto, and IsDeleted and PlaceholderGuid,
 * needed by IDtoRemote, have no columns.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// One address of a member or group (RecordId within WorkspaceTypeId), with the date ranges in
    /// which it is the one in use.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetAddresses", "pvRecord_Id", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyAddress")]
    public class AddressDto : DtoBase, IDtoRemote
    {
        private int _addressId;
        [DbColumn("id", IsKey = true)]
        public int AddressId
        {
            get => _addressId;
            set => SetValue(ref _addressId, value, nameof(AddressId));
        }

        private int _recordId;
        [DbColumn("record_id")]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value, nameof(WorkspaceTypeId));
        }

        private int _addressTypeId;
        [DbColumn("address_type_id")]
        public int AddressTypeId
        {
            get => _addressTypeId;
            set => SetValue(ref _addressTypeId, value, nameof(AddressTypeId));
        }

        private string _addressTypeName;
        /// <summary>
        /// Read along with AddressTypeId but marked IgnoreOnUpdate; change AddressTypeId to change
        /// the type that is saved.
        /// </summary>
        [DbColumn("address_type_name", IgnoreOnUpdate = true)]
        public string AddressTypeName
        {
            get => _addressTypeName;
            set => SetValue(ref _addressTypeName, value, nameof(AddressTypeName));
        }

        private string _address;
        [DbColumn("address")]
        public string Address
        {
            get => _address;
            set => SetValue(ref _address, value, nameof(Address));
        }

        private int _cityId;
        /// <summary>
        /// A new instance holds 0 here and in the state, county and country ids. All four carry
        /// ZeroIntIsNull, unlike the plain ints of BulkChangeAddressDto.
        /// </summary>
        [DbColumn("city_id", ZeroIntIsNull = true)]
        public int CityId
        {
            get => _cityId;
            set => SetValue(ref _cityId, value, nameof(CityId));
        }

        private int _stateId;
        [DbColumn("state_id", ZeroIntIsNull = true)]
        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value, nameof(StateId));
        }

        private int _countyId;
        [DbColumn("county_id", ZeroIntIsNull = true)]
        public int CountyId
        {
            get => _countyId;
            set => SetValue(ref _countyId, value, nameof(CountyId));
        }

        private int _countryId;
        [DbColumn("country_id", ZeroIntIsNull = true)]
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
        /// <summary>
        /// The hmphcd column holds the home phone's type as an int. It has no ZeroIntIsNull flag,
        /// unlike the location ids.
        /// </summary>
        [DbColumn("hmphcd")]
        public int HomePhoneType
        {
            get => _homePhoneType;
            set => SetValue(ref _homePhoneType, value, nameof(HomePhoneType));
        }

        private bool _isCurrentAddress;
        /// <summary>
        /// The column is declared with a string DbType while the property is bool, as with
        /// EmailLogTypeDto's default flag, so the mapping converts between them.
        /// </summary>
        [DbColumn("current_ind", DbType = typeof(string))]
        public bool IsCurrentAddress
        {
            get => _isCurrentAddress;
            set => SetValue(ref _isCurrentAddress, value, nameof(IsCurrentAddress));
        }

        private DateTime _updatedDate;
        /// <summary>
        /// Read and saved like the other columns; it is not marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        /// <summary>
        /// The date ranges in which this address is in use; loaded and saved separately.
        /// </summary>
        public BindingList<AddressDateRangeDto> AddressDateRanges { get; set; } = new BindingList<AddressDateRangeDto>();

        /// <summary>
        /// Plain auto-properties without DbColumn: they are not read from the address columns and
        /// do not go through SetValue.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Created per instance at construction, so a new address whose AddressId is still 0 still
        /// has a value that differs from every other new address.
        /// </summary>
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();
    }
}
