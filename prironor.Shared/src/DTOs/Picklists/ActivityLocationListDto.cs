/*
 * Holds one activity location row for a pick list and its maintenance grid, loaded through
 * sp_LST_GetActivityLocations and saved through sp_LST_ModifyActivityLocation. Each property wraps
 * a private field whose setter goes through DtoBase.SetValue. DbColumn attributes tie each
 * property to a result column, while the grid and validation attributes decide how it is shown and
 * checked. The combo-box region maps the display text to LocationName and the value to LocationId,
 * so a combo box and the grid read and write the same fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Activity locations can be edited and saved. There is no caching attribute.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetActivityLocations")]
    [StoredProcedureUpdate("sp_LST_ModifyActivityLocation")]
    public class ActivityLocationListDto : DtoBase, ISystemListRecordDto
    {
        /// <summary>
        /// This is the key column. DataValueProperty reads and writes this same field, so a combo
        /// selection maps straight to the location id.
        /// </summary>
        private int _locationId;
        [DbColumn("id", IsKey = true)]
        public int LocationId
        {
            get { return _locationId; }
            set { SetValue(ref _locationId, value); }
        }

        private string _locationName;
        /// <summary>
        /// The required message names the field "Location Name" while the grid header says "Name".
        /// GridColumnSort(1) makes this the first sort column.
        /// </summary>
        [RequiredProperty("Location Name")]
        [MaxLength(30)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("loc_name")]
        public string LocationName
        {
            get { return _locationName; }
            set { SetValue(ref _locationName, value); }
        }

        private string _locationCode;
        /// <summary>
        /// Codes are at most 5 characters, so the grid column is capped at 60 wide.
        /// </summary>
        [DisplayName("Code")]
        [GridColumnWidthMax(60)]
        [MaxLength(5)]
        [DbColumn("loc_code")]
        public string LocationCode
        {
            get { return _locationCode; }
            set { SetValue(ref _locationCode, value); }
        }

        private string _locationTypeName;
        /// <summary>
        /// IgnoreOnUpdate leaves this joined name out of the modify call. The type is saved through
        /// LocationTypeId instead.
        /// </summary>
        [DisplayName("Type")]
        [GridColumnWidthMax(80)]
        [DbColumn("location_type_name", IgnoreOnUpdate = true)]
        public string LocationTypeName
        {
            get { return _locationTypeName; }
            set { SetValue(ref _locationTypeName, value); }
        }

        private string _locationDescription;
        /// <summary>
        /// Description and comments each allow up to 254 characters.
        /// </summary>
        [MaxLength(254)]
        [DbColumn("loc_description")]
        public string LocationDescription
        {
            get { return _locationDescription; }
            set { SetValue(ref _locationDescription, value); }
        }

        private string _locationComments;
        [MaxLength(254)]
        [DbColumn("loc_comments")]
        public string LocationComments
        {
            get { return _locationComments; }
            set { SetValue(ref _locationComments, value); }
        }

        private bool _isActive;
        /// <summary>
        /// The active flag is stored as a string indicator and mapped to bool through DbType. It is
        /// shown as a check box in the grid.
        /// </summary>
        [DisplayName("Active")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorCheckBox)]
        [DbColumn("loc_active_ind", presetValue: true, DbType = typeof(string))]
        public bool IsActive
        {
            get { return _isActive; }
            set { SetValue(ref _isActive, value); }
        }

        private int _locationTypeId;
        /// <summary>
        /// Required, but as a non-nullable int it starts at 0. Whether 0 counts as "missing"
        /// depends on how RequiredProperty is checked.
        /// </summary>
        [RequiredProperty("Type")]
        [DbColumn("loc_type_id")]
        public int LocationTypeId
        {
            get { return _locationTypeId; }
            set { SetValue(ref _locationTypeId, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        /// <summary>
        /// Setting the display value renames the location, because it writes LocationName through
        /// that property's SetValue setter.
        /// </summary>
        public string DisplayValueProperty { get { return LocationName; } set { LocationName = value; } }
        public int DataValueProperty { get { return LocationId; } set { LocationId = value; } }
        /// <summary>
        /// This has no backing column, so it stays false unless set in code.
        /// </summary>
        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
