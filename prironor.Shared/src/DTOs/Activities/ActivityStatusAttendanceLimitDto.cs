/*
 * Holds one attendance limit per status for an activity. The list is read through
 * sp_ACT_GetAttendanceLimits with a pvActivityId parameter and saved through
 * sp_ACT_ModifyAttendanceLimit. Ids stay out of the grid, which shows only the status name and the
 * limit. Each setter stores its value through DtoBase SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Activities
{
    [StoredProcedureUpdate("sp_ACT_ModifyAttendanceLimit")]
    [StoredProcedureGetMultiple("sp_ACT_GetAttendanceLimits", "pvActivityId")]
    public class ActivityStatusAttendanceLimitDto : DtoBase
    {
        private int _id;
        private int _activityId;
        private int _statusId;
        private string _statusName;
        private int _attendanceLimit;

        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            set { SetValue(ref _id, value); }
        }

        [DbColumn("act_id")]
        [Browsable(false)]
        public int ActivityId
        {
            get { return _activityId; }
            set { SetValue(ref _activityId, value); }
        }

        [DbColumn("status_id")]
        [Browsable(false)]
        public int StatusId
        {
            get { return _statusId; }
            set { SetValue(ref _statusId, value); }
        }

        /// <summary>
        /// Lookup text marked IgnoreOnUpdate, auto-sized and sorted first in the grid.
        /// </summary>
        [DbColumn("statusname", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        [GridColumnWidthAuto]
        [GridColumnSort(1)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value); }
        }

        /// <summary>
        /// An int with no range check in this class; it uses the no-grouping number display type.
        /// </summary>
        [DbColumn("attendance_limit")]
        [DisplayName("Limit")]
        [GridColumnDisplayType(prironor.Enum.ColumnDisplayTypeEnum.ColDisplayTypeNumber_NoGrouping)]
        public int AttendanceLimit
        {
            get { return _attendanceLimit; }
            set { SetValue(ref _attendanceLimit, value); }
        }
    }
}
