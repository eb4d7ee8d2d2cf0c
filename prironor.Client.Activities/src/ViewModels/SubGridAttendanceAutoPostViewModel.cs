/*
 * Lists an activity's automatic attendance postings in a sub-grid built on the generic
 * SubGridViewModelBase, which holds the records. This subclass exposes them as AutoPostList and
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
    /// The postings made automatically for attendees of the activity, per attendance status.
    /// </summary>
    public class SubGridAttendanceAutoPostViewModel : SubGridViewModelBase<ActivityAttendanceAutoPostDto>
    {
        public SubGridAttendanceAutoPostViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg, activityData)
        {
        }

        public BindingList<ActivityAttendanceAutoPostDto> AutoPostList => RecordList;

        /// <summary>
        /// Using nameof keeps this string in step with the property if AutoPostList is renamed.
        /// </summary>
        protected override string ListPropertyName => nameof(AutoPostList);

        protected override string MaintViewKey => ExportKeys.ActivityAttendanceAutoPost;

        protected override ActivityAttendanceAutoPostDto CreateRecord()
        {
            // A new posting starts active and linked to the ActivityId taken from the base.
            return new ActivityAttendanceAutoPostDto { ActivityId = ActivityId, IsActive = true };
        }
    }
}
