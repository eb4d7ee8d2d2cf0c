/*
 * Holds the attendance role and status ids, read as a single row by a procedure given an explicit
 * empty parameter list. Both ids are plain ints without ZeroIntIsNull, and the class names no
 * update procedure.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// The role and status imported attendance records start with.
    /// </summary>
    [StoredProcedureGetSingle("sp_ACT_GetAttendanceDefaults", new string[] { })]
    public class ActivityAttendanceDefaultsDto : DtoBase
    {
        private int _attendanceRoleId;
        [DbColumn("attend_role_id")]
        public int AttendanceRoleId
        {
            get => _attendanceRoleId;
            set => SetValue(ref _attendanceRoleId, value, nameof(AttendanceRoleId));
        }

        private int _attendanceStatusId;
        [DbColumn("attend_status_id")]
        public int AttendanceStatusId
        {
            get => _attendanceStatusId;
            set => SetValue(ref _attendanceStatusId, value, nameof(AttendanceStatusId));
        }
    }
}
