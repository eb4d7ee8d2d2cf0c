/*
 * Holds one county for a picklist: a key, a name of at most 30 characters and a default flag.
 * DbColumn maps each value, and the procedures named on the class fetch and modify the rows. Every
 * setter hands its backing field to the base SetValue. The interface properties let generic combo
 * box and system list code use the record.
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
    [StoredProcedureUpdate("sp_LST_ModifyCounty")]
    [StoredProcedureGetMultiple("sp_LST_GetCounties")]
    public class CountyListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _countyId;
        private string _countyName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int CountyId
        {
            get => _countyId;
            set => SetValue(ref _countyId, value);
        }

        /// <summary>
        /// The required label is County Name and the grid header is Name. The value maps to
        /// county_name and carries GridColumnSort(1).
        /// </summary>
        [RequiredProperty("County Name", false)]
        [MaxLength(30)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("county_name")]
        public string CountyName
        {
            get => _countyName;
            set => SetValue(ref _countyName, value);
        }

        /// <summary>
        /// This bool is backed by a string default_ind column, the same arrangement as the other
        /// picklists.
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
        /// Setting DisplayValueProperty assigns CountyName, so it is held to the same 30-character
        /// limit and SetValue call.
        /// </summary>
        public string DisplayValueProperty { get => CountyName; set => CountyName = value; }
        public int DataValueProperty { get => CountyId; set => CountyId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
