/*
 * Holds one activity type row, read through sp_LST_GetActivityTypes and written through
 * sp_LST_ModifyActivityType, with each setter going through DtoBase.SetValue. The combo-box
 * members forward to the name, id and default flag, so a combo box, the grid and the saved record
 * all share the same three fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Activity types can be edited and saved. The list is not cached, so changes show on the next
    /// load.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetActivityTypes")]
    [StoredProcedureUpdate("sp_LST_ModifyActivityType")]
    [CachableCollection(false)]
    public class ActivityTypeListDto : DtoBase, ISystemListRecordDto
    {
        private int _activityTypeId;
        /// <summary>
        /// This is the key column. DataValueProperty forwards to this property, so the combo value
        /// is the type id.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int ActivityTypeId
        {
            get { return _activityTypeId; }
            set { SetValue(ref _activityTypeId, value); }
        }

        private string _activityTypeName;
        /// <summary>
        /// Names are required and limited to 50 characters. GridColumnSort(1) makes the grid sort
        /// by name first.
        /// </summary>
        [RequiredProperty("Activity Type")]
        [MaxLength(50)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("activity_type_name")]
        public string ActivityTypeName
        {
            get { return _activityTypeName; }
            set { SetValue(ref _activityTypeName, value); }
        }

        private bool _isDefault;
        /// <summary>
        /// Stored as a string indicator and mapped to bool through DbType. It is shown as a check
        /// box in the grid.
        /// </summary>
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorCheckBox)]
        [DbColumn("default_ind", DbType = typeof(string))]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return ActivityTypeName; } set { ActivityTypeName = value; } }
        public int DataValueProperty { get { return ActivityTypeId; } set { ActivityTypeId = value; } }
        /// <summary>
        /// A combo box can use this to preselect the type whose default flag is set.
        /// </summary>
        public bool IsDefaultProperty { get { return IsDefault; } set { IsDefault = value; } }

        #endregion
    }
}
