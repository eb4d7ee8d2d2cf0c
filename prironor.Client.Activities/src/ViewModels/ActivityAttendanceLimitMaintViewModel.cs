/*
 * Lets the user pick the attendance status for one limit of an activity; the number allowed is
 * edited on RecordToEdit itself. OnInitialize builds the status list from every attendance status,
 * minus those already used by another limit in the caller's list. It also shows the record's
 * current status as the selection. After that, a user's pick in SelectedStatus writes the status
 * id and name straight into RecordToEdit, so the caller's list row changes as the user chooses.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Edits one attendance limit of an activity: the attendance status it applies to and the
    /// number of attendees allowed with it. Statuses that already have a limit are left out of the
    /// list, except the one being edited.
    /// </summary>
    public class ActivityAttendanceLimitMaintViewModel : MtViewModelBase
    {
        /// <summary>
        /// The caller's full list of limits for the activity; may be null, in which case no status
        /// is filtered out.
        /// </summary>
        private readonly BindingList<ActivityStatusAttendanceLimitDto> _limitList;
        private BindingList<AttendanceStatusListDto> _statusList;
        private AttendanceStatusListDto _selectedStatus;

        public ActivityAttendanceLimitMaintViewModel(VmServicePkg svcPkg, ActivityStatusAttendanceLimitDto recordToEdit, BindingList<ActivityStatusAttendanceLimitDto> limitList) : base(svcPkg)
        {
            RecordToEdit = recordToEdit;
            _limitList = limitList;
        }

        public ActivityStatusAttendanceLimitDto RecordToEdit { get; }

        public BindingList<AttendanceStatusListDto> StatusList
        {
            get => _statusList;
            set => SetValue(ref _statusList, value);
        }

        public AttendanceStatusListDto SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                // Nothing is written when SetValue returns false or the selection is cleared, so a
                // null pick keeps the record's last status.
                if (!SetValue(ref _selectedStatus, value) || value == null)
                    return;

                RecordToEdit.StatusId = value.AttendanceStatusId;
                RecordToEdit.StatusName = value.AttendanceStatusName;
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // A status stays when it is the record's own, when there is no list, or when no
                // limit other than RecordToEdit uses it. Example: limits exist for statuses 1 and
                // 2, and the one for 2 is being edited; of statuses 1, 2 and 3, only 1 is dropped.
                var statuses = DataSvc.GetCollection<AttendanceStatusListDto>()
                    .Where(p => p.AttendanceStatusId == RecordToEdit.StatusId || _limitList == null
                                || !_limitList.Any(l => l != RecordToEdit && l.StatusId == p.AttendanceStatusId))
                    .ToList();
                StatusList = new BindingList<AttendanceStatusListDto>(statuses);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // The backing field is set directly, so showing the current status neither raises a
            // change nor writes back into the record; it stays null if the record's status is not
            // in the list.
            _selectedStatus = StatusList.FirstOrDefault(p => p.AttendanceStatusId == RecordToEdit.StatusId);
            return new Ok();
        }
    }
}
