/*
 * Holds one attendance role for a picklist: a key, a role name of at most 50 characters and a
 * default flag. DbColumn maps each value, and the procedures named on the class fetch and modify
 * the rows. Setters pass backing fields to the base SetValue. The interface properties at the end
 * expose the key, name and flag to generic combo box and system list code.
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
    [StoredProcedureUpdate("sp_LST_ModifyAttendanceRole")]
    [StoredProcedureGetMultiple("sp_LST_GetAttendanceRoles")]
    public class AttendanceRoleListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _attendanceRoleId;
        private string _attendanceRoleName;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int AttendanceRoleId
        {
            get => _attendanceRoleId;
            set => SetValue(ref _attendanceRoleId, value);
        }

        /// <summary>
        /// The label passed to RequiredProperty is Name while the grid header is Role. The value
        /// maps to attendance_role_name and carries GridColumnSort(1).
        /// </summary>
        [RequiredProperty("Name", false)]
        [MaxLength(50)]
        [DisplayName("Role")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        [DbColumn("attendance_role_name")]
        public string AttendanceRoleName
        {
            get => _attendanceRoleName;
            set => SetValue(ref _attendanceRoleName, value);
        }

        /// <summary>
        /// The bool is declared over a string default_ind column, the same pattern as the other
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
        /// The combo box displays AttendanceRoleName and keys on AttendanceRoleId; writes here go
        /// to those properties.
        /// </summary>
        public string DisplayValueProperty { get => AttendanceRoleName; set => AttendanceRoleName = value; }
        public int DataValueProperty { get => AttendanceRoleId; set => AttendanceRoleId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
