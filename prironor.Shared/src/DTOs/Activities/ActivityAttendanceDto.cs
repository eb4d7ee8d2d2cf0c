/*
 * Holds one attendance row, loaded by activity id through the get procedure named on the class and
 * written through the update procedure. Each property wraps a backing field and its setter goes
 * through SetValue from DtoBase. Ids are hidden with Browsable(false), while the display-named
 * text and dates form the grid columns. Name columns are marked IgnoreOnUpdate and sit beside the
 * ids they describe; some ids are marked ZeroIntIsNull.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// A member's attendance of an activity, with its role, status and times. Saved through
    /// sp_ACT_ModifyAttendance like the front-desk attendance.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetAttendances", "pvActivity_Id")]
    [StoredProcedureUpdate("sp_ACT_ModifyAttendance")]
    [CachableCollection(false)]
    public class ActivityAttendanceDto : DtoBase
    {
        #region Properties

        private int _attendanceId;
        /// <summary>
        /// Marked IsKey, so this id is the column that identifies an existing attendance row.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int AttendanceId
        {
            get => _attendanceId;
            set => SetValue(ref _attendanceId, value);
        }

        private int _attendanceActivityId;
        /// <summary>
        /// Unlike the member, person, sponsor and role ids, this one has no ZeroIntIsNull flag.
        /// </summary>
        [DbColumn("attend_act_id")]
        [Browsable(false)]
        public int AttendanceActivityId
        {
            get => _attendanceActivityId;
            set => SetValue(ref _attendanceActivityId, value);
        }

        private string _activityName;
        /// <summary>
        /// Marked IgnoreOnUpdate like the other name columns; it is display text beside an id.
        /// </summary>
        [DbColumn("act_name", IgnoreOnUpdate = true)]
        [DisplayName("Activity")]
        public string ActivityName
        {
            get => _activityName;
            set => SetValue(ref _activityName, value);
        }

        private int _attendanceMemberId;
        /// <summary>
        /// An int cannot hold null, so an attendance without a member carries 0 here; the
        /// ZeroIntIsNull flag marks that zero.
        /// </summary>
        [DbColumn("attend_member_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendanceMemberId
        {
            get => _attendanceMemberId;
            set => SetValue(ref _attendanceMemberId, value);
        }

        // The person and sponsor are kept so that an edit here writes back what the front desk and
        // the member's attendance tab stored with the same procedure.
        private int _attendancePersonId;
        [DbColumn("attend_person_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendancePersonId
        {
            get => _attendancePersonId;
            set => SetValue(ref _attendancePersonId, value);
        }

        private int _sponsorMemberId;
        [DbColumn("sponsor_member_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int SponsorMemberId
        {
            get => _sponsorMemberId;
            set => SetValue(ref _sponsorMemberId, value);
        }

        private string _attendeeName;
        /// <summary>
        /// The only property with a sort attribute and auto width, so the grid is ordered by
        /// attendee name.
        /// </summary>
        [DbColumn("attendee_name", IgnoreOnUpdate = true)]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string AttendeeName
        {
            get => _attendeeName;
            set => SetValue(ref _attendeeName, value);
        }

        private string _attendeeEmail;
        /// <summary>
        /// Hidden from the grid and marked IgnoreOnUpdate, so it travels with the row only as read
        /// data.
        /// </summary>
        [DbColumn("attendee_email", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string AttendeeEmail
        {
            get => _attendeeEmail;
            set => SetValue(ref _attendeeEmail, value);
        }

        private int _attendanceRoleId;
        /// <summary>
        /// Role and status each come as an id, which has no IgnoreOnUpdate flag, and a name for
        /// display, which has one; to change the role, set this id, not AttendanceRoleName.
        /// </summary>
        [DbColumn("attend_role_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendanceRoleId
        {
            get => _attendanceRoleId;
            set => SetValue(ref _attendanceRoleId, value);
        }

        private string _attendanceRoleName;
        [DbColumn("attendance_role_name", IgnoreOnUpdate = true)]
        [DisplayName("Role")]
        public string AttendanceRoleName
        {
            get => _attendanceRoleName;
            set => SetValue(ref _attendanceRoleName, value);
        }

        private int _attendanceStatusId;
        /// <summary>
        /// Unlike the role id, the status id has no ZeroIntIsNull flag, so 0 stays an ordinary
        /// value.
        /// </summary>
        [DbColumn("attend_status_id")]
        [Browsable(false)]
        public int AttendanceStatusId
        {
            get => _attendanceStatusId;
            set => SetValue(ref _attendanceStatusId, value);
        }

        private string _attendanceStatusName;
        [DbColumn("attend_status_name", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        public string AttendanceStatusName
        {
            get => _attendanceStatusName;
            set => SetValue(ref _attendanceStatusName, value);
        }

        private DateTime? _attendanceStartDate;
        /// <summary>
        /// Nullable, so an attendance may lack a start or end time; both dates are shown in the
        /// grid and neither is marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("attend_start_date")]
        [DisplayName("Start")]
        public DateTime? AttendanceStartDate
        {
            get => _attendanceStartDate;
            set => SetValue(ref _attendanceStartDate, value);
        }

        private DateTime? _attendanceEndDate;
        [DbColumn("attend_end_date")]
        [DisplayName("End")]
        public DateTime? AttendanceEndDate
        {
            get => _attendanceEndDate;
            set => SetValue(ref _attendanceEndDate, value);
        }

        private string _attendanceComments;
        /// <summary>
        /// Comments are hidden from the grid but, with no IgnoreOnUpdate flag, are mapped like the
        /// editable columns.
        /// </summary>
        [DbColumn("attend_comments")]
        [Browsable(false)]
        public string AttendanceComments
        {
            get => _attendanceComments;
            set => SetValue(ref _attendanceComments, value);
        }

        private DateTime? _updatedDate;
        /// <summary>
        /// Mapped without an IgnoreOnUpdate flag and hidden from the grid, like the comments.
        /// </summary>
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime? UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }

        #endregion Properties
    }
}
