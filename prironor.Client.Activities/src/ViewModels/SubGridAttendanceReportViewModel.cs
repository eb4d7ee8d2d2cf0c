/*
 * Lists the reports printed automatically at check-in or check-out in a sub-grid built on the
 * generic SubGridViewModelBase. This subclass exposes the records as AttendanceReportList and
 * passes that property's name through ListPropertyName. It also supplies the maintenance view key
 * and builds new records.
 */
using System.ComponentModel;
using prironor.Client.Activities.Services;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// The reports printed automatically at check-in or check-out of the activity.
    /// </summary>
    public class SubGridAttendanceReportViewModel : SubGridViewModelBase<ActivityAttendanceReportDto>
    {
        public SubGridAttendanceReportViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg, activityData)
        {
        }

        public BindingList<ActivityAttendanceReportDto> AttendanceReportList => RecordList;

        protected override string ListPropertyName => nameof(AttendanceReportList);

        protected override string MaintViewKey => ExportKeys.ActivityAttendanceReport;

        protected override ActivityAttendanceReportDto CreateRecord()
        {
            // A new report starts active and linked to the ActivityId taken from the base.
            return new ActivityAttendanceReportDto { ActivityId = ActivityId, IsActive = true };
        }
    }
}
