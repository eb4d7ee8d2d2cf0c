/*
 * Holds the choices for a quick edit applied to several attendees, kept in one
 * ActivityAttendanceQuickEditDto. OnInitialize loads the status and role lists and selects the
 * entries matching the DTO's ids. It then marks the DTO clean, so only later user picks count as
 * changes. Each selection setter copies the chosen id and name into the DTO. IsAnythingEditable
 * reads the DTO's per-field flags, so a caller can tell when there is nothing to apply.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// The values of a quick edit of several attendees at once; the caller writes only the fields
    /// marked editable.
    /// </summary>
    public class ActivityAttendanceQuickEditViewModel : MtViewModelBase
    {
        private BindingList<AttendanceStatusListDto> _statusList;
        private AttendanceStatusListDto _selectedStatus;
        private BindingList<AttendanceRoleListDto> _roleList;
        private AttendanceRoleListDto _selectedRole;

        public ActivityAttendanceQuickEditViewModel(VmServicePkg svcPkg, ActivityAttendanceQuickEditDto recordToEdit) : base(svcPkg)
        {
            RecordToEdit = recordToEdit;
        }

        public ActivityAttendanceQuickEditDto RecordToEdit { get; }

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
                // A cleared or unchanged selection leaves the DTO's status as it was.
                if (!SetValue(ref _selectedStatus, value) || value == null)
                    return;

                RecordToEdit.AttendanceStatusId = value.AttendanceStatusId;
                RecordToEdit.AttendanceStatusName = value.AttendanceStatusName;
            }
        }

        public BindingList<AttendanceRoleListDto> RoleList
        {
            get => _roleList;
            set => SetValue(ref _roleList, value);
        }

        public AttendanceRoleListDto SelectedRole
        {
            get => _selectedRole;
            set
            {
                // Same rule as SelectedStatus: only a real, non-null change is copied to the DTO.
                if (!SetValue(ref _selectedRole, value) || value == null)
                    return;

                RecordToEdit.AttendanceRoleId = value.AttendanceRoleId;
                RecordToEdit.AttendanceRoleName = value.AttendanceRoleName;
            }
        }

        /// <summary>
        /// True when at least one field is marked to be changed.
        /// </summary>
        public bool IsAnythingEditable => RecordToEdit.IsStatusEditable || RecordToEdit.IsRoleEditable
                                          || RecordToEdit.IsStartDateEditable || RecordToEdit.IsEndDateEditable
                                          || RecordToEdit.IsCommentsEditable;

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Both lists are read before any selection is made; if either read throws, the
                // selections are never set and a DbError is returned.
                StatusList = DataSvc.GetCollection<AttendanceStatusListDto>();
                RoleList = DataSvc.GetCollection<AttendanceRoleListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // These go through the setters, so they write the status and role back into
            // RecordToEdit; SetClean follows so that whatever those writes change, the DTO starts
            // out clean.
            SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceStatusId, StatusList);
            SelectedRole = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceRoleId, RoleList);
            RecordToEdit.SetClean();
            return new Ok();
        }
    }
}
