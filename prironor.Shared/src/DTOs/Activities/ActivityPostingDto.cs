/*
 * Extends PostingDto with the links a posting needs to an activity: the activity, the attendance
 * record and the member. Lists come from the get-multiple procedure for an activity and attendance
 * pair, and rows are saved through the modify procedure. All the posting fields themselves are
 * inherited.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// A posting made for a member's attendance at an activity.
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetAttendancePostings", "pvActivity_Id", "pvAttendance_Id")]
    [StoredProcedureUpdate("sp_ACT_ModifyPosting")]
    public class ActivityPostingDto : PostingDto, IDtoRemote
    {
        private int _activityId;
        [DbColumn("act_id")]
        [Browsable(false)]
        public int ActivityId
        {
            get => _activityId;
            set => SetValue(ref _activityId, value, nameof(ActivityId));
        }

        private int _attendanceId;
        /// <summary>
        /// AttendanceId matches the pvAttendance_Id parameter used to list these postings.
        /// </summary>
        [DbColumn("attendance_id")]
        [Browsable(false)]
        public int AttendanceId
        {
            get => _attendanceId;
            set => SetValue(ref _attendanceId, value, nameof(AttendanceId));
        }

        private int _memberId;
        /// <summary>
        /// MemberId is flagged ZeroIntIsNull, while ActivityId and AttendanceId are not.
        /// </summary>
        [DbColumn("member_id", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        private string _associatedToName;
        /// <summary>
        /// Read for display under the Name heading and marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("associated_to_name", IgnoreOnUpdate = true)]
        [DisplayName("Name")]
        public string AssociatedToName
        {
            get => _associatedToName;
            set => SetValue(ref _associatedToName, value, nameof(AssociatedToName));
        }

        /// <summary>
        /// Gets a new Guid per instance, so postings whose inherited PostingId is still 0 remain
        /// distinguishable.
        /// </summary>
        [Browsable(false)]
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();
    }
}

