/*
 * Holds the general record of one activity: name, description, type, capacity and the indicators
 * for date enforcement, overbooking and attendance exemption. It is read as one row by the
 * get-single procedure keyed by pvActivity_Id and written through the modify procedure. Every
 * setter routes through DtoBase.SetValue. Unlike the list DTOs in this folder, it carries no
 * Browsable or DisplayName attributes.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// The general data of one activity.
    /// </summary>
    [StoredProcedureGetSingle("sp_ACT_GetActivity", "pvActivity_Id")]
    [StoredProcedureUpdate("sp_ACT_ModifyActivity")]
    public class ActivityDto : DtoBase
    {
        private int _activityId;
        /// <summary>
        /// ActivityId maps the id key column. ActivityAttendanceReportDto, ActivityGuestDto and
        /// ActivityPostingDto each store an ActivityId in their act_id columns.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int ActivityId
        {
            get => _activityId;
            set => SetValue(ref _activityId, value, nameof(ActivityId));
        }

        private string _activityName;
        [DbColumn("act_name")]
        public string ActivityName
        {
            get => _activityName;
            set => SetValue(ref _activityName, value, nameof(ActivityName));
        }

        private string _activityDescription;
        [DbColumn("act_description")]
        public string ActivityDescription
        {
            get => _activityDescription;
            set => SetValue(ref _activityDescription, value, nameof(ActivityDescription));
        }

        private int _activityTypeId;
        /// <summary>
        /// Only ActivityTypeId is flagged ZeroIntIsNull. Capacity, also an int, is not, so the
        /// mapping is told to treat a zero type differently from a zero capacity.
        /// </summary>
        [DbColumn("act_type_id", ZeroIntIsNull = true)]
        public int ActivityTypeId
        {
            get => _activityTypeId;
            set => SetValue(ref _activityTypeId, value, nameof(ActivityTypeId));
        }

        private int _capacity;
        [DbColumn("act_capacity")]
        public int Capacity
        {
            get => _capacity;
            set => SetValue(ref _capacity, value, nameof(Capacity));
        }

        private bool _isEnforceDates;
        /// <summary>
        /// This and the next two indicators are string-typed columns exposed as bool.
        /// </summary>
        [DbColumn("enforce_dates_ind", DbType = typeof(string))]
        public bool IsEnforceDates
        {
            get => _isEnforceDates;
            set => SetValue(ref _isEnforceDates, value, nameof(IsEnforceDates));
        }

        private bool _isOverbookAllowed;
        [DbColumn("act_overbook_ind", DbType = typeof(string))]
        public bool IsOverbookAllowed
        {
            get => _isOverbookAllowed;
            set => SetValue(ref _isOverbookAllowed, value, nameof(IsOverbookAllowed));
        }

        private bool _isAttendanceExempt;
        [DbColumn("attendance_exempt_ind", DbType = typeof(string))]
        public bool IsAttendanceExempt
        {
            get => _isAttendanceExempt;
            set => SetValue(ref _isAttendanceExempt, value, nameof(IsAttendanceExempt));
        }

        private DateTime _updatedDate;
        /// <summary>
        /// UpdatedDate is mapped like the other columns and is not marked IgnoreOnUpdate, so it is
        /// read with the activity and is part of what the modify procedure receives.
        /// </summary>
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }
    }
}
