/*
 * Describes countries for picklists with two types. CountryListDto is the full record: a key, a
 * name, a three-character abbreviation, an address format id and name, and a default flag, fetched
 * and modified through the procedures named on it. CountryAbbrListDto inherits every mapping,
 * reads from the same sp_LST_GetCountries procedure and changes only the display text so it shows
 * the abbreviation before the name.
 */
using prironor.Shared.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Base;
using System.Data;
using static prironor.Enum.EnumConstants;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// With CountryAbbr USA and CountryName United States the display value is USA - United States;
    /// a null abbreviation interpolates as empty and gives " - United States".
    /// </summary>
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetCountries")]
    public class CountryAbbrListDto : CountryListDto
    {
        /// <summary>
        /// Overrides only the getter, so it is used through this type and through the combo box and
        /// system list interfaces.
        /// </summary>
        public override string DisplayValueProperty => $"{CountryAbbr} - {CountryName}";
    }

    [CachableCollection(false)]
    [StoredProcedureUpdate("sp_LST_ModifyCountry")]
    [StoredProcedureGetMultiple("sp_LST_GetCountries")]
    public class CountryListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _countryId;
        private string _countryName;
        private string _countryAbbr;
        private int _addressFormatId;
        private string _addressFormatName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int CountryId
        {
            get => _countryId;
            set => SetValue(ref _countryId, value);
        }

        /// <summary>
        /// The name is required, at most 30 characters, and carries GridColumnSort(1).
        /// </summary>
        [RequiredProperty("Country Name", false)]
        [DisplayName("Name")]
        [MaxLength(30)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("country_name")]
        public string CountryName
        {
            get => _countryName;
            set => SetValue(ref _countryName, value);
        }

        /// <summary>
        /// The abbreviation is required and limited to three characters; it feeds the display text
        /// of CountryAbbrListDto.
        /// </summary>
        [RequiredProperty("Abbr", false)]
        [DisplayName("Abbr")]
        [MaxLength(3)]
        [GridColumnWidthMax(60)]
        [DbColumn("country_abbr")]
        public string CountryAbbr
        {
            get => _countryAbbr;
            set => SetValue(ref _countryAbbr, value);
        }

        /// <summary>
        /// AddressFormatId and AddressFormatName carry no validation or grid attributes, and only
        /// the name is marked Browsable(false).
        /// </summary>
        [DbColumn("address_format_id")]
        public int AddressFormatId
        {
            get => _addressFormatId;
            set => SetValue(ref _addressFormatId, value);
        }

        [DbColumn("address_format_name")]
        [Browsable(false)]
        public string AddressFormatName
        {
            get => _addressFormatName;
            set => SetValue(ref _addressFormatName, value);
        }

        /// <summary>
        /// default_ind is declared with a string column type behind this bool.
        /// </summary>
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBox)]
        [DbColumn("default_ind", null, DbType = typeof(string))]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }
        #endregion

        #region interfaceprops
        /// <summary>
        /// Declared virtual so CountryAbbrListDto can replace the getter. The setter still writes
        /// CountryName in both types, so setting X on the subclass reads back as the abbreviation,
        /// a dash, then X.
        /// </summary>
        public virtual string DisplayValueProperty { get => CountryName; set => CountryName = value; }
        public int DataValueProperty { get => CountryId; set => CountryId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion
    }
}
