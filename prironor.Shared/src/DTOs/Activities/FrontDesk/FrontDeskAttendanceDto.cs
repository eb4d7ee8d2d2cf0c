/*
 * Holds one attendance record behind the front desk grid: ids, names, check-in and check-out
 * times, guests, balance and comments, each tied by DbColumn to a result column and, at class
 * level, to named get and update stored procedures. Every stored property writes through the base
 * SetValue with a lambda naming itself. The check-in and check-out setters also raise a change for
 * the computed AttendanceHours. The ISystemListRecordDto members present the same record as a list
 * entry, showing the attendee name and keyed by AttendanceId.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace prironor.Shared.DTOs.Activities.FrontDesk
{

    /// <summary>
    /// The get procedure lists four parameter names, for activity, member, person and hiding closed
    /// records, while the update procedure is given by name only.
    /// </summary>
    [StoredProcedureUpdate("sp_ACT_ModifyAttendance")]
    [StoredProcedureGetMultiple("sp_ACT_GetAttendanceForRecord", new string[] { "pvActivity_Id", "pvMember_Id", "pvPerson_Id", "pvIsHideClosed" })]
    public class FrontDeskAttendanceDto : DtoBase, ISystemListRecordDto
    {
        // Each field backs exactly one property below; AttendanceHours, IsDefaultProperty and the
        // interface properties have no named field here.
        private int _attendanceId;
        private string _activityName;
        private int _attendanceActivityId;
        private int _attendanceMemberId;
        private int _attendancePersonId;
        private int _attendanceStatusId;
        private int _attendanceRoleId;
        private int _sponsorMemberId;
        private string _sponsorMemberName;
        private DateTime _updatedDate;
        private DateTime? _activityStartDate;
        private string _attendeeEmailAddress;
        private string _attendeeName;
        private DateTime? _attendanceStartDate;
        private DateTime? _attendanceEndDate;
        private int _guestCount;
        private string _attendanceRoleName;
        private string _attendanceStatusName;
        private decimal _postingBalance;
        private string _attendanceComments;


        #region Properties

        // The only column marked IsKey; its result column "id" is tied to the property name
        // through ActualName, and DataValueProperty reads and writes this same value.
        [DbColumn("id", IsKey = true, ActualName = "AttendanceId")]
        [Browsable(false)]
        public int AttendanceId
        {
            get { return _attendanceId; }
            set { SetValue(ref _attendanceId, value, () => AttendanceId); }
        }

        [DbColumn("act_name", ActualName = "ActivityName")]
        [Browsable(false)]
        public string ActivityName
        {
            get { return _activityName; }
            set { SetValue(ref _activityName, value, () => ActivityName); }
        }

        // Activity and status ids carry RequiredProperty but not ZeroIntIsNull, unlike the member,
        // person, role and sponsor ids; as ints they read 0 until set.
        [DbColumn("attend_act_id", ActualName = "AttendanceActivityId")]
        [Browsable(false)]
        [RequiredProperty("Activity",false)]
        public int AttendanceActivityId
        {
            get { return _attendanceActivityId; }
            set { SetValue(ref _attendanceActivityId, value, () => AttendanceActivityId); }
        }


        // Member and person ids are both kept, and AttendanceId's display name depends on the
        // person id, so a row can be told apart by which of the two is above zero.
        [DbColumn("attend_member_id", ActualName = "AttendanceMemberId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendanceMemberId
        {
            get { return _attendanceMemberId; }
            set { SetValue(ref _attendanceMemberId, value, () => AttendanceMemberId); }
        }

        [DbColumn("attend_person_id", ActualName = "AttendancePersonId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendancePersonId
        {
            get { return _attendancePersonId; }
            set { SetValue(ref _attendancePersonId, value, () => AttendancePersonId); }
        }

        [DbColumn("attend_status_id", ActualName = "AttendanceStatusId")]
        [Browsable(false)]
        [RequiredProperty("Status", false)]
        public int AttendanceStatusId
        {
            get { return _attendanceStatusId; }
            set { SetValue(ref _attendanceStatusId, value, () => AttendanceStatusId); }
        }

        [DbColumn("attend_role_id", ActualName = "AttendanceRoleId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendanceRoleId
        {
            get { return _attendanceRoleId; }
            set { SetValue(ref _attendanceRoleId, value, () => AttendanceRoleId); }
        }

        [DbColumn("sponsor_member_id", ActualName = "SponsorMemberId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int SponsorMemberId
        {
            get { return _sponsorMemberId; }
            set { SetValue(ref _sponsorMemberId, value, () => SponsorMemberId); }
        }

        // Only the name is IgnoreOnUpdate; SponsorMemberId beside it stays in the update mapping.
        [DbColumn("sponsor_member_name", ActualName = "SponsorMemberName", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string SponsorMemberName
        {
            get { return _sponsorMemberName; }
            set { SetValue(ref _sponsorMemberName, value, () => SponsorMemberName); }
        }


        // A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null, unlike
        // the nullable dates below.
        [DbColumn("updated_date", ActualName = "UpdatedDate")]
        [Browsable(false)]
        [RequiredProperty("Updated Date", false)]
        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { SetValue(ref _updatedDate, value, () => UpdatedDate); }
        }

        [DbColumn("act_start_date", ActualName = "ActivityStartDate")]
        [Browsable(false)]
        public DateTime? ActivityStartDate
        {
            get { return _activityStartDate; }
            set { SetValue(ref _activityStartDate, value, () => ActivityStartDate); }
        }


        [DbColumn("attendee_email", ActualName = "AttendeeEmailAddress")]
        [Browsable(false)]
        public string AttendeeEmailAddress
        {
            get { return _attendeeEmailAddress; }
            set { SetValue(ref _attendeeEmailAddress, value, () => AttendeeEmailAddress); }
        }

        // Unlike the fields above it carries no Browsable(false), so it stays visible to property
        // browsers, and it is also IgnoreOnUpdate.
        [DbColumn("attendee_name", ActualName = "AttendeeName", IgnoreOnUpdate = true)]
        public string AttendeeName
        {
            get
            {
                // The marker is added on read and never stored: with _attendeeName "Smith" and
                // AttendancePersonId 7 this returns "Smith*", with 0 or a negative id just
                // "Smith"; a null name with a person id gives "*".
                return AttendancePersonId > 0 ? _attendeeName + "*": _attendeeName;
            }
            set { SetValue(ref _attendeeName, value, () => AttendeeName); }
        }

        [DbColumn("attend_start_date", ActualName = "AttendanceStartDate")]
        [DisplayName("Check-In")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateWithTimeWithTooltip)]
        public DateTime? AttendanceStartDate
        {
            get { return _attendanceStartDate; }
            set
            {
                SetValue(ref _attendanceStartDate, value, () => AttendanceStartDate);
                // AttendanceHours has no setter or field, so without this call bindings would not
                // learn that its value changed with the check-in time.
                RaisePropertyChanged(() => AttendanceHours);
            }
        }

        [DbColumn("attend_end_date", ActualName = "AttendanceEndDate")]
        [DisplayName("Check-Out")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateWithTimeWithTooltip)]
        public DateTime? AttendanceEndDate
        {
            get { return _attendanceEndDate; }
            set
            {
                SetValue(ref _attendanceEndDate, value, () => AttendanceEndDate);
                RaisePropertyChanged(() => AttendanceHours);
            }
        }

        // Computed on every read and never persisted: check-in 09:00 and check-out 11:30 give 2.5;
        // a missing time on either side gives 0; the difference is not clamped, so a check-out
        // before check-in gives a negative number.
        [DisplayName("Hours")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.SmallNumber)]
        public double AttendanceHours => AttendanceStartDate == null || AttendanceEndDate == null
            ? 0
            : (AttendanceEndDate - AttendanceStartDate)?.TotalHours ?? 0;

        // Stored as int here, while the summary record holds its guest count as long.
        [DbColumn("guest_count", ActualName = "GuestCount", IgnoreOnUpdate = true)]
        [DisplayName("Guests")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.SmallNumber)]
        [GridColumnWidth(50)]
        public int GuestCount
        {
            get { return _guestCount; }
            set { SetValue(ref _guestCount, value, () => GuestCount); }
        }

        [DbColumn("attendance_role_name", ActualName = "AttendanceRoleName", IgnoreOnUpdate = true)]
        [DisplayName("Role")]
        [GridColumnWidth(100)]
        public string AttendanceRoleName
        {
            get { return _attendanceRoleName; }
            set { SetValue(ref _attendanceRoleName, value, () => AttendanceRoleName); }
        }

        [DbColumn("attend_status_name", ActualName = "AttendanceStatusName", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        public string AttendanceStatusName
        {
            get { return _attendanceStatusName; }
            set { SetValue(ref _attendanceStatusName, value, () => AttendanceStatusName); }
        }

        // Read-only from the update's point of view (IgnoreOnUpdate) and shown with the Currency
        // display type.
        [DbColumn("posting_balance", ActualName = "PostingBalance", IgnoreOnUpdate = true)]
        [DisplayName("Balance")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Currency)]
        public decimal PostingBalance
        {
            get { return _postingBalance; }
            set { SetValue(ref _postingBalance, value, () => PostingBalance); }
        }

        // MaxLength(250) is the DataAnnotations length limit for the comment text, matching its
        // 250 grid width.
        [DbColumn("attend_comments", ActualName = "AttendanceComments")]
        [GridColumnWidth(250)]
        [DisplayName("Comments")]
        [MaxLength(250)]
        public string AttendanceComments
        {
            get { return _attendanceComments; }
            set { SetValue(ref _attendanceComments, value, () => AttendanceComments); }
        }

        #endregion


        #region ISystemListRecordDto implementation

        // The getter returns the marked name, so it can end in "*"; the setter goes through
        // AttendeeName, storing the text as given, and the getter then adds "*" again whenever the
        // person id is above zero.
        public string DisplayValueProperty
        {
            get { return AttendeeName; }
            set { AttendeeName = value; }
        }

        // A plain auto-property: it does not pass through SetValue and raises no change from here.
        public bool IsDefaultProperty { get; set; }

        public int DataValueProperty
        {
            // Reads and writes AttendanceId, so list selection by value is selection by the key
            // column.
            get { return AttendanceId; }
            set { AttendanceId = value; }
        }

        #endregion 
    }

}
