/*
 * Holds one city for a picklist: a key, a name of at most 30 characters and a default flag. Each
 * value is mapped by DbColumn and is fetched and modified through the procedures named on the
 * class. Setters route through the base SetValue. The interface properties expose the same values
 * to shared combo box and system list code.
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
    [CachableCollection(false)]
    [StoredProcedureUpdate("sp_LST_ModifyCity")]
    [StoredProcedureGetMultiple("sp_LST_GetCities")]
    public class CityListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _cityId;
        private string _cityName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int CityId
        {
            get => _cityId;
            set => SetValue(ref _cityId, value);
        }

        /// <summary>
        /// The required label is City Name, the grid header is Name, and the column is city_name
        /// with GridColumnSort(1).
        /// </summary>
        [RequiredProperty("City Name", false)]
        [MaxLength(30)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("city_name")]
        public string CityName
        {
            get => _cityName;
            set => SetValue(ref _cityName, value);
        }

        /// <summary>
        /// default_ind is a string column behind this bool, as in the other picklists.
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
        /// Writes through the adapters land on CityName, CityId and IsDefault, so the 30-character
        /// limit still applies.
        /// </summary>
        public string DisplayValueProperty { get => CityName; set => CityName = value; }
        public int DataValueProperty { get => CityId; set => CityId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
