/*
 * Holds the postings of one attendee in a list supplied through the view data and merges edits
 * back into it. OnInitialize seeds the master list and selects its first record. SaveReady stamps
 * the member, activity and attendance ids and the attendee name onto the selected record, then
 * merges it and marks it clean.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Activity
{
     public class ActivityAttendancePostingsParentViewModel : MtListMaintParentRemoteViewModel<ActivityPostingDto>
    {
        #region Fields

        /// <summary>
        /// Source of the initial posting list and of the ids and name stamped in SaveReady; these
        /// are read from it on each save rather than copied at construction.
        /// </summary>
        private readonly ViewDataAttendeePostingsMaintDto _viewData;
        #endregion

        #region Constructors

        public ActivityAttendancePostingsParentViewModel(VmServicePkg svcPkg, ViewDataAttendeePostingsMaintDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            MasterRecordList = _viewData.PostingList;
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        public override void SaveReady()
        {
            // A save without a selected record is ignored rather than raising an error.
            if (SelectedRecord == null)
            {
                return;
            }

            SelectedRecord.MemberId = _viewData.MemberId;
            SelectedRecord.ActivityId = _viewData.ActivityId;
            SelectedRecord.AttendanceId = _viewData.AttendId;
            SelectedRecord.AssociatedToName = _viewData.AttendeeName; // So we don't need to wait for a DB refresh.

            // Update our master list to the changes we've made.
            CloneChangesToMasterRecordList(SelectedRecord);

            // The original values have changed for edit/add to accommodate new copy scenarios.
            SelectedRecord.SetClean();
        }

        #endregion
    }
}
