/*
 * Edits one attendance record at a time as the child of an activity's attendance list, with status
 * and role pick lists whose selections are copied onto the record. OnInitialize loads the lists
 * and then hooks the record-switch event. Each time RecordToEdit changes, the selections are
 * cleared, a new record is given the activity and today's start date, and the selections are
 * rebuilt with the record marked clean. SaveChanges hands the record to the parent through
 * NotifySaveReady and then checks whether it was written.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Child editor for one attendance record of the activity: the attendee, status, role, dates
    /// and comments. Status and role selections are written to the record as they change.
    /// </summary>
    public class ActivityAttendanceChildViewModel : MtListMaintChildViewModel<ActivityAttendanceDto>
    {
        private BindingList<AttendanceStatusListDto> _statusList;
        private AttendanceStatusListDto _selectedStatus;
        private BindingList<AttendanceRoleListDto> _roleList;
        private AttendanceRoleListDto _selectedRole;

        public ActivityAttendanceChildViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg)
        {
            ActivityData = activityData;
        }

        /// <summary>
        /// Supplies the activity's workspace record id and name, which are stamped on new
        /// attendance records.
        /// </summary>
        private ActivityDataContainer ActivityData { get; }

        public BindingList<AttendanceStatusListDto> StatusList
        {
            get => _statusList;
            set => SetValue(ref _statusList, value, false);
        }

        public AttendanceStatusListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                // Returns early when SetValue returns false, the selection is null or no record is
                // being edited, so the record's ids are overwritten only by an actual choice.
                if (!SetValue(ref _selectedStatus, value, false) || value == null || RecordToEdit == null)
                    return;

                RecordToEdit.AttendanceStatusId = value.AttendanceStatusId;
                RecordToEdit.AttendanceStatusName = value.AttendanceStatusName;
            }
        }

        public BindingList<AttendanceRoleListDto> RoleList
        {
            get => _roleList;
            set => SetValue(ref _roleList, value, false);
        }

        public AttendanceRoleListDto SelectedRole
        {
            get => _selectedRole;
            set
            {
                if (!SetValue(ref _selectedRole, value, false) || value == null || RecordToEdit == null)
                    return;

                RecordToEdit.AttendanceRoleId = value.AttendanceRoleId;
                RecordToEdit.AttendanceRoleName = value.AttendanceRoleName;
            }
        }

        protected override IResult OnInitialize(params object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
                return result;

            // The handler is attached only after the lists load; if loading fails it is never
            // attached, and record switches then do no setup.
            OnRecordToEditChanged += (s, e) => RecordToEditChanged();
            return new Ok();
        }

        /// <summary>
        /// Takes the member, or the member's friend or family person (a guest attendee), chosen in
        /// the attendee quick search as the attendee.
        /// </summary>
        public void SetMember(IQuickSearchResultDto resultDto)
        {
            // Null results, results with id 0 and calls with no current record are ignored.
            if (resultDto == null || resultDto.RecordId == 0 || RecordToEdit == null) return;

            if (resultDto is MemberQuickSearchResultDto memberDto)
            {
                RecordToEdit.AttendanceMemberId = memberDto.RecordId;
                RecordToEdit.AttendeeName = memberDto.FullName;
            }
            else if (resultDto is AttendeeQuickSearchResultDto attendee)
            {
                // For a guest, the member id is the member who brought the guest and the person id
                // is the guest's own id. For example, guest 57 of member 12 gives member 12 and
                // person 57, while a non-guest attendee 12 gives member 12 and person 0.
                var isGuest = attendee.AttendeeType == AttendeeTypeEnum.Guest;
                RecordToEdit.AttendanceMemberId = isGuest ? attendee.ParentMemberId : attendee.RecordId;
                RecordToEdit.AttendancePersonId = isGuest ? attendee.RecordId : 0;
                RecordToEdit.AttendeeName = attendee.FullName;
            }
        }

        /// <summary>
        /// The guests an attendee brought: edited in the guests window and saved on its OK.
        /// </summary>
        public void ManageGuests()
        {
            // Guests are keyed by the attendance id, so a record not yet saved has none to manage,
            // and the user is told to save it first.
            if (RecordToEdit == null || !RecordToEdit.IsLinkedToDatabase)
            {
                Messenger.Default.Send(new NotificationSaveParentFirstMessage());
                return;
            }

            BindingList<ActivityGuestDto> guests;
            try
            {
                guests = DataSvc.GetCollection<ActivityGuestDto>(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return;
            }

            var viewData = new ViewDataAttendeeGuestMaintDto(RecordToEdit.AttendanceActivityId, RecordToEdit.AttendanceId, RecordToEdit.AttendeeName, guests);
            // The dialog receives the same guests list that is read below, so its edits show up in
            // that list; any result but OK returns without writing anything.
            if (ViewSvc.OpenDialogWithParm(ExportKeys.EditActivityAttendanceGuests, viewData, ParentForm) != DialogResult.OK)
                return;

            // The filtered guests are copied with ToList before writing. Each changed or deleted
            // guest is stamped with this attendance's activity and attendance ids, then deleted or
            // updated one at a time.
            foreach (var guest in guests.Where(p => p.IsDirty || p.IsDeleted).ToList())
            {
                guest.ActivityId = RecordToEdit.AttendanceActivityId;
                guest.GuestOfAttendanceId = RecordToEdit.AttendanceId;
                var result = guest.IsDeleted ? DataSvc.Delete(guest) : DataSvc.Update(guest);
                // The first failed write stops the loop; guests written before it stay written.
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
            }
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
                return false;

            // Leaving edit mode before notifying lets the parent's save handler see the editor as
            // finished.
            IsEditMode = false;
            NotifySaveReady();

            // A record the parent could not write (its status's attendance limit reached) stays
            // unsaved and in edit, so it can be changed or cancelled.
            if (RecordToEdit != null && RecordToEdit.IsDirty)
            {
                IsEditMode = true;
                return false;
            }

            return true;
        }

        protected override IResult SetupLists()
        {
            try
            {
                StatusList = DataSvc.GetCollection<AttendanceStatusListDto>();
                RoleList = DataSvc.GetCollection<AttendanceRoleListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            // Assigned through the properties so that the setters copy the chosen ids and names
            // onto the record.
            SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceStatusId, StatusList);
            SelectedRole = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceRoleId, RoleList);
        }

        protected override void Reset()
        {
            // Only the backing fields are cleared, which leaves the previous record untouched. A
            // null field also lets the setters in SetListSelections treat the new record's
            // selection as a change and write it.
            _selectedStatus = null;
            _selectedRole = null;
        }

        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null)
                return;

            // A new attendance record belongs to this activity and starts today.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.AttendanceActivityId == 0)
            {
                // The AttendanceActivityId check keeps a new record that already has an activity
                // from being stamped again when it is shown again.
                RecordToEdit.AttendanceActivityId = ActivityData.GetWorkspaceRecordId();
                RecordToEdit.ActivityName = ActivityData.GeneralData?.ActivityName;
                RecordToEdit.AttendanceStartDate = DateTime.Today;
            }

            SetListSelections();
            // Raised here so that bound controls re-read both selections for the new record.
            RaisePropertyChanged(nameof(SelectedStatus));
            RaisePropertyChanged(nameof(SelectedRole));
            // Marked clean last, so the defaults and selection write-backs above do not count as
            // user edits.
            RecordToEdit.SetClean();
        }
    }
}
