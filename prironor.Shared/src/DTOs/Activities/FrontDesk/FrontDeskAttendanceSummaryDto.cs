/*
 * Holds one row of an activity's check-in summary: attendee, start and end times, guests, role,
 * status, comments and the attendance, member and person ids. The class names only a multiple-row
 * get procedure taking an activity id and a limit-to-date parameter, with no update procedure and
 * no key column, so rows are read for display. Every property writes through the base SetValue
 * with a lambda naming itself, and nothing is computed.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;


namespace prironor.Shared.DTOs.Activities.FrontDesk
{

    /// <summary>
    /// Only two parameter names are listed, both passed to the summary procedure.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetActivityCheckInSummary", new string[] { "pvActivity_Id", "pvLimitToDate" })]
    public class FrontDeskAttendanceSummaryDto : DtoBase
    {
        private string _attendeeName;
        private DateTime? _attendanceStartDate;
        private DateTime? _attendanceEndDate;
        // A long rather than the int used by the attendance record's guest count.
        private long _guestCount;
        private string _roleName;
        private string _statusName;
        private string _comments;
        private int _attendanceId;
        private int _memberId;
        private int _personId;


        #region Properties

        // The result column is "name", not the "attendee_name" used by the attendance record.
        [DbColumn("name", ActualName = "AttendeeName")]
        [DisplayName("Attendee")]
        [GridColumnWidth(150)]
        public string AttendeeName
        {
            get { return _attendeeName; }
            set { SetValue(ref _attendeeName, value, () => AttendeeName); }
        }

        [DbColumn("attend_start_date", ActualName = "AttendanceStartDate")]
        [DisplayName("Start Date")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateWithTimeWithTooltip)]
        public DateTime? AttendanceStartDate
        {
            get { return _attendanceStartDate; }
            set { SetValue(ref _attendanceStartDate, value, () => AttendanceStartDate); }
        }


        [DbColumn("attend_end_date", ActualName = "AttendanceEndDate")]
        [DisplayName("End Date")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateWithTimeWithTooltip)]
        public DateTime? AttendanceEndDate
        {
            get { return _attendanceEndDate; }
            set { SetValue(ref _attendanceEndDate, value, () => AttendanceEndDate); }
        }

        [DisplayName("Guests")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.SmallNumber)]
        [DbColumn("guest_count", ActualName = "GuestCount")]
        public long GuestCount
        {
            get { return _guestCount; }
            set { SetValue(ref _guestCount, value, () => GuestCount); }
        }

        [DbColumn("attendance_role_name", ActualName = "RoleName")]
        [DisplayName("Role")]
        [GridColumnWidth(80)]
        public string RoleName
        {
            get { return _roleName; }
            set { SetValue(ref _roleName, value, () => RoleName); }
        }

        // Mapped from "attendance_status_name", whereas the attendance record maps its status name
        // from "attend_status_name".
        [DbColumn("attendance_status_name", ActualName = "StatusName")]
        [DisplayName("Status")]
        [GridColumnWidth(80)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value, () => StatusName); }
        }

        [DbColumn("attend_comments", ActualName = "Comments")]
        [DisplayName("Comments")]
        [GridColumnWidth(250)]
        public string Comments
        {
            get { return _comments; }
            set { SetValue(ref _comments, value, () => Comments); }
        }

        // The three ids have no DisplayName, grid width or key flag, unlike the visible columns
        // above.
        [DbColumn("attendance_id",ActualName = "AttendanceId")]
        public int AttendanceId
        {
            get { return _attendanceId; }
            set { SetValue(ref _attendanceId, value, () => AttendanceId); }
        }

        // No ZeroIntIsNull here, unlike the attendance record's member and person ids; a row
        // normally carries one of them above zero.
        [DbColumn("attend_member_id", ActualName = "MemberId")]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value, () => MemberId); }
        }

        [DbColumn("attend_person_id", ActualName = "PersonId")]
        public int PersonId
        {
            get { return _personId; }
            set { SetValue(ref _personId, value, () => PersonId); }
        }

        #endregion
    }
}
