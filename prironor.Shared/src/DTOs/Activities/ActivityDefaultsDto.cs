/*
 * Holds the starting values for a new activity. They are read as a single row by a get procedure
 * that takes no parameters (the empty string array). Its five properties use the same column names
 * as ActivityDto's type, capacity and indicator fields. Only a get procedure is declared, so this
 * record is read, not written back.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// The values a new activity starts with.
    /// </summary>
    [StoredProcedureGetSingle("sp_ACT_GetActivityDefaults", new string[] { })]
    public class ActivityDefaultsDto : DtoBase
    {
        private int _activityTypeId;
        // Unlike ActivityDto.ActivityTypeId, this column carries no ZeroIntIsNull flag.
        [DbColumn("act_type_id")]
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
        // The three indicators are bool here but declared with DbType string, matching the same
        // columns on ActivityDto.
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
    }
}
