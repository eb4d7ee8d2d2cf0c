/*
 * Holds one attendance status for a picklist: a key, a status name of at most 25 characters, an
 * attendee flag and a default flag. Each value is mapped by DbColumn and read and modified through
 * the procedures named on the class. Only the key, name and default flag are exposed through the
 * combo box and system list adapters. IsAttendee is reached only through its own property.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using prironor.Enum;
using static prironor.Enum.EnumConstants;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(false)]
    [StoredProcedureUpdate("sp_LST_ModifyAttendanceStatus")]
    [StoredProcedureGetMultiple("sp_LST_GetAttendanceStatuses")]
    public class AttendanceStatusListDto : DtoBase, ISystemListRecordDto, IComboBoxIntDto
    {
        #region fields
        private int _attendanceStatusId;
        private string _attendanceStatusName;
        /// <summary>
        /// Backs IsAttendee, which is separate from the default flag and not part of any interface
        /// mapping.
        /// </summary>
        private bool _isAttendee;
        private bool _isDefault;
        #endregion

        #region props
        [DbColumn("id", IsKey = true)]
        public int AttendanceStatusId
        {
            get => _attendanceStatusId;
            set => SetValue(ref _attendanceStatusId, value);
        }

        /// <summary>
        /// The status maps to the status column. GridColumnSort here takes a second argument,
        /// false, which the other picklists in this document do not pass.
        /// </summary>
        [RequiredProperty("Status Name", false)]
        [DisplayName("Name")]
        [MaxLength(25)]
        [GridColumnSort(1, false)]
        [GridColumnWidthAuto]
        [DbColumn("status")]
        public string AttendanceStatusName
        {
            get => _attendanceStatusName;
            set => SetValue(ref _attendanceStatusName, value);
        }

        /// <summary>
        /// attendee_ind is a string column behind a bool, shown as a check box column no wider than
        /// 75.
        /// </summary>
        [DisplayName("Attendee")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBox)]
        [GridColumnWidthMax(75)]
        [DbColumn("attendee_ind", null, DbType = typeof(string))]
        public bool IsAttendee
        {
            get => _isAttendee;
            set => SetValue(ref _isAttendee, value);
        }

        /// <summary>
        /// Like attendee_ind, default_ind is declared as a string column behind a bool.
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
        /// IsAttendee has no adapter here, so generic picklist code sees only the name, key and
        /// default flag.
        /// </summary>
        public string DisplayValueProperty { get => AttendanceStatusName; set => AttendanceStatusName = value; }
        public int DataValueProperty { get => AttendanceStatusId; set => AttendanceStatusId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion

        #region methods

        #endregion

    }
}
