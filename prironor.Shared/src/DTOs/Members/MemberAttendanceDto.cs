/*
 * Maps one attendance row for a member at an activity onto bindable properties. Rows are read as a
 * list through sp_MEM_GetActivityAttendance, with the current user id and the member id as
 * parameters, and written back through sp_ACT_ModifyAttendance. Each DbColumn pairs a database
 * column with a property. The ids and comments are hidden from grids, while name, start, status,
 * role, check-in, check-out, balance and guests form the visible columns. The posting and guest
 * child lists start empty and each has a plain loaded flag that this class never sets itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureUpdate("sp_ACT_ModifyAttendance")]
    [StoredProcedureGetMultiple("sp_MEM_GetActivityAttendance",
        new[] { "pvCurrentUserId", "pvMember_Id" })]
    public class MemberAttendanceDto : DtoBase
    {
        #region Local Variables

        // Every field below is assigned only inside its property's setter through SetValue, so
        // each assignment made through a property reaches the base class with that property's
        // name.
        private int _attendanceId;
        private int _attendanceActivityId;
        private int _attendanceMemberId;
        private int _attendanceStatusId;
        private int _attendanceRoleId;
        private string _attendanceComments;
        private int _sponsorMemberId;
        private string _sponsorMemberName;
        private DateTime _updatedDate;
        private string _activityName;
        private DateTime? _activityStartDate;
        private string _attendanceStatusName;
        private string _attendanceRoleName;
        private DateTime? _attendanceStartDate;
        private DateTime? _attendanceEndDate;
        private decimal _postingBalance;
        private int _guestCount;


        #endregion
        #region Child Dto Lists

        private BindingList<DTOs.Activities.ActivityPostingDto> _postingList = new BindingList<DTOs.Activities.ActivityPostingDto>();
        private BindingList<DTOs.Activities.ActivityGuestDto> _guestList = new BindingList<DTOs.Activities.ActivityGuestDto>();

        #endregion
        #region Properties

        [DbColumn("id", PropertyName = nameof(AttendanceId), IsKey = true)]
        [Browsable(false)]
        public int AttendanceId
        {
            get => _attendanceId;
            set => SetValue(ref _attendanceId, value, nameof(AttendanceId));
        }

        [DbColumn("attend_act_id", PropertyName = nameof(AttendanceActivityId))]
        [Browsable(false)]
        public int AttendanceActivityId
        {
            get => _attendanceActivityId;
            set => SetValue(ref _attendanceActivityId, value, nameof(AttendanceActivityId));
        }

        [DbColumn("attend_member_id", PropertyName = nameof(AttendanceMemberId))]
        [Browsable(false)]
        public int AttendanceMemberId
        {
            get => _attendanceMemberId;
            set => SetValue(ref _attendanceMemberId, value, nameof(AttendanceMemberId));
        }

        // Unlike its neighbours this is an auto-property with no backing field, so assigning it
        // does not go through SetValue. It carries ZeroIntIsNull, as SponsorMemberId does.
        [DbColumn("attend_person_id", PropertyName = nameof(AttendancePersonId), ZeroIntIsNull = true)]
        [Browsable(false)]
        public int AttendancePersonId { get; set; }

        [DbColumn("attend_status_id", PropertyName = nameof(AttendanceStatusId))]
        [Browsable(false)]
        public int AttendanceStatusId
        {
            get => _attendanceStatusId;
            set => SetValue(ref _attendanceStatusId, value, nameof(AttendanceStatusId));
        }

        [DbColumn("attend_role_id", PropertyName = nameof(AttendanceRoleId))]
        [Browsable(false)]
        public int AttendanceRoleId
        {
            get => _attendanceRoleId;
            set => SetValue(ref _attendanceRoleId, value, nameof(AttendanceRoleId));
        }

        // The 250-character limit is a DataAnnotations rule that only validation code checks; the
        // setter stores longer text unchanged.
        [DbColumn("attend_comments", PropertyName = nameof(AttendanceComments))]
        [Browsable(false)]
        [MaxLength(length:250)]
        public string AttendanceComments
        {
            get => _attendanceComments;
            set => SetValue(ref _attendanceComments, value, nameof(AttendanceComments));
        }


        [DbColumn("sponsor_member_id", PropertyName = nameof(SponsorMemberId), ZeroIntIsNull = true)]
        [Browsable(false)]
        public int SponsorMemberId
        {
            get => _sponsorMemberId;
            set => SetValue(ref _sponsorMemberId, value, nameof(SponsorMemberId));
        }


        // The sponsor name carries IgnoreOnUpdate, as do the status name, role name, balance and
        // guest count, while the ids beside them do not.
        [DbColumn("sponsor_member_name", PropertyName = nameof(SponsorMemberName), IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string SponsorMemberName
        {
            get => _sponsorMemberName;
            set => SetValue(ref _sponsorMemberName, value, nameof(SponsorMemberName));
        }


        // Non-nullable, unlike the other dates here, so a new instance holds DateTime.MinValue
        // until a value is assigned.
        [DbColumn("updated_date", PropertyName = "UpdatedDate")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }


        // Sort 1 here and sort 2 with isDescending on ActivityStartDate order the grid by activity
        // name, then by start date newest first within the same name.
        [DbColumn("act_name", PropertyName = nameof(ActivityName))]
        [DisplayName("Activity")]
        [GridColumnSort(1)]
        [GridColumnWidth(150)]
        public string ActivityName
        {
            get => _activityName;
            set => SetValue(ref _activityName, value, nameof(ActivityName));
        }

        [DbColumn("act_start_date", PropertyName = nameof(ActivityStartDate))]
        [DisplayName("Activity Start")]
        [GridColumnSort(2, isDescending: true)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTime)]
        public DateTime? ActivityStartDate
        {
            get => _activityStartDate;
            set => SetValue(ref _activityStartDate, value, nameof(ActivityStartDate));
        }

        [DbColumn("attend_status_name", PropertyName = nameof(AttendanceStatusName), IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        public string AttendanceStatusName
        {
            get => _attendanceStatusName;
            set => SetValue(ref _attendanceStatusName, value, nameof(AttendanceStatusName));
        }

        [DbColumn("attendance_role_name", PropertyName = nameof(AttendanceRoleName), IgnoreOnUpdate = true)]
        [DisplayName("Role")]
        [GridColumnWidth(100)]
        public string AttendanceRoleName
        {
            get => _attendanceRoleName;
            set => SetValue(ref _attendanceRoleName, value, nameof(AttendanceRoleName));
        }

        [DbColumn("attend_start_date", PropertyName = nameof(AttendanceStartDate))]
        [DisplayName("Check-In")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTime)]
        public DateTime? AttendanceStartDate
        {
            get => _attendanceStartDate;
            set => SetValue(ref _attendanceStartDate, value, nameof(AttendanceStartDate));
        }

        [DbColumn("attend_end_date", PropertyName = nameof(AttendanceEndDate))]
        [DisplayName("Check-Out")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTime)]
        public DateTime? AttendanceEndDate
        {
            get => _attendanceEndDate;
            set => SetValue(ref _attendanceEndDate, value, nameof(AttendanceEndDate));
        }


        // Read from the posting_balance column, not summed from PostingList, so nothing in this
        // class keeps the two in step.
        [DbColumn("posting_balance", PropertyName = nameof(PostingBalance), IgnoreOnUpdate = true)]
        [DisplayName("Balance")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Currency)]
        public decimal PostingBalance
        {
            get => _postingBalance;
            set => SetValue(ref _postingBalance, value, nameof(PostingBalance));
        }

        // Likewise taken from guest_count rather than GuestList.Count. GridColumnWidthMax caps its
        // grid column at 50.
        [DbColumn("guest_count", PropertyName = nameof(GuestCount), IgnoreOnUpdate = true)]
        [DisplayName("Guests")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Integer)]
        [GridColumnWidthMax(50)]
        public int GuestCount
        {
            get => _guestCount;
            set => SetValue(ref _guestCount, value, nameof(GuestCount));
        }

        // Starts as an empty BindingList, so it is non-null until something assigns null.
        // Replacing the list goes through SetValue, but adding or removing items changes the list
        // itself, not this property.
        public BindingList<DTOs.Activities.ActivityPostingDto> PostingList
        {
            get => _postingList;
            set => SetValue(ref _postingList, value, nameof(PostingList));
        }

        // Has no DbColumn and no SetValue; this class never sets or reads it, so it changes only
        // when outside code assigns it.
        public bool IsPostingDataLoaded { get; set; }

        public BindingList<DTOs.Activities.ActivityGuestDto> GuestList
        {
            get => _guestList;
            set => SetValue(ref _guestList, value, nameof(GuestList));
        }

        // Works as IsPostingDataLoaded does, but for GuestList.
        public bool IsGuestDataLoaded { get; set; }

        #endregion

    }
}
