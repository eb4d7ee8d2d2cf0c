/*
 * Lists an activity's attendance limits per status in a sub-grid built on the generic
 * SubGridViewModelBase, which holds the records. This subclass exposes them as AttendanceLimitList
 * and passes that property's name through ListPropertyName. It also supplies the maintenance view
 * key and builds new records.
 */
using System.ComponentModel;
using prironor.Client.Activities.Services;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// The activity's attendance limits per attendance status.
    /// </summary>
    public class SubGridAttendanceLimitViewModel : SubGridViewModelBase<ActivityStatusAttendanceLimitDto>
    {
        public SubGridAttendanceLimitViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg, activityData)
        {
        }

        public BindingList<ActivityStatusAttendanceLimitDto> AttendanceLimitList => RecordList;

        protected override string ListPropertyName => nameof(AttendanceLimitList);

        protected override string MaintViewKey => ExportKeys.ActivityStatusAttendanceLimit;

        protected override ActivityStatusAttendanceLimitDto CreateRecord()
        {
            // A new limit sets only ActivityId; unlike the other sub-grids, it sets no IsActive
            // flag, so every other field keeps its default.
            return new ActivityStatusAttendanceLimitDto { ActivityId = ActivityId };
        }
    }
}
