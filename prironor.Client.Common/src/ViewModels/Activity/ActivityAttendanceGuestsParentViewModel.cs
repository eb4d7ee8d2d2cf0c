/*
 * Lets the user maintain the guests of one activity attendance in an in-memory master list that
 * comes with the view data rather than being loaded here. The constructor captures the activity
 * and attendance ids. OnInitialize seeds the list and selects its first record. SaveReady stamps
 * those ids and the current time onto the selected record, merges it back and marks it clean.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Activity
{
    public class ActivityAttendanceGuestsParentViewModel : MtListMaintParentRemoteViewModel<ActivityGuestDto>
    {
        #region Fields
        private readonly ViewDataAttendeeGuestMaintDto _viewData;

        /// <summary>
        /// Copied from the view data at construction so SaveReady can stamp them onto every guest
        /// saved.
        /// </summary>
        private readonly int _activityId;
        private readonly int _attendId;

        #endregion

        #region Constructors

        public ActivityAttendanceGuestsParentViewModel(VmServicePkg svcPkg, ViewDataAttendeeGuestMaintDto viewData) : base(svcPkg)
        {            
            _viewData = viewData;

            _activityId = _viewData.ActivityId;
            _attendId = _viewData.AttendId;
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            MasterRecordList = _viewData.GuestList;
            // RecordList is read after MasterRecordList is assigned; an empty list gives null, so
            // nothing is selected.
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

            SelectedRecord.ActivityId = _activityId;
            SelectedRecord.GuestOfAttendanceId = _attendId;
            SelectedRecord.UpdatedDate = DateTime.Now;

            // Update our master list to the changes we've made.
            CloneChangesToMasterRecordList(SelectedRecord);

            // The original values have changed for edit/add to accommodate new copy scenarios.
            SelectedRecord.SetClean();
        }
        #endregion
    }
}
