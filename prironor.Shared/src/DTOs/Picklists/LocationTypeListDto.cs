/*
 * Holds one location type row: id key, required name and a default flag, with the fetch and modify
 * stored procedures named on the class. Each property's DbColumn names its column. All three
 * ISystemListRecordDto members forward to the mapped properties, so the interface and the columns
 * always agree.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureGetMultiple("sp_LST_GetLocationTypes")]
    [StoredProcedureUpdate("sp_LST_ModifyLocationType")]
    public class LocationTypeListDto : DtoBase, ISystemListRecordDto
    {
        #region Private Vars

        private int _locationTypeId;
        private string _locationTypeName;
        private bool _isDefault;

        #endregion

        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = nameof(LocationTypeId))]
        public int LocationTypeId
        {
            get { return _locationTypeId; }
            set { SetValue(ref _locationTypeId, value, nameof(LocationTypeId)); }
        }

        /// <summary>
        /// Ranked 1 in GridColumnSort with sortAscending false and capped at 50 characters by
        /// MaxLength.
        /// </summary>
        [DbColumn("location_type_name", PropertyName = nameof(LocationTypeName))]
        [DisplayName("Location Type")]
        [RequiredProperty("Name", false)]
        [GridColumnSort(sortOrder: 1, sortAscending: false)]
        [MaxLength(50)]
        [GridColumnWidthAuto]
        public string LocationTypeName
        {
            get { return _locationTypeName; }
            set { SetValue(ref _locationTypeName, value, nameof(LocationTypeName)); }
        }


        /// <summary>
        /// A bool property mapped with a string DbType and shown as a checkbox.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string), PropertyName = nameof(IsDefault))]
        [DisplayName("Default")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.TELERIK_CheckBox)]
        public bool IsDefault
        { 
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value, nameof(IsDefault)); }
        }

        #endregion

        #region ISystemListRecordDto

        public string DisplayValueProperty
        {
            get { return LocationTypeName; }
            set { LocationTypeName = value; }
        }

        public int DataValueProperty
        {
            get { return LocationTypeId; }
            set { LocationTypeId = value; }
        }

        /// <summary>
        /// Forwards to IsDefault instead of keeping its own value, so the flag read or set through
        /// the interface is the one mapped to default_ind.
        /// </summary>
        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        #endregion
    }
}
