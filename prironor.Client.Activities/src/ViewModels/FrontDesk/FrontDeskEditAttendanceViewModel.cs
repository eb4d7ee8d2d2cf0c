/*
 * Edits one front-desk attendance record and saves it. OnInitialize loads the status and role
 * lists and selects the entries for the record's ids. The selection setters write those ids and
 * names into the record, so a record that was clean before is marked clean again. SaveChanges
 * writes only a dirty record; it stamps the update time and marks the record clean once the update
 * succeeds. The caller's record is the same instance it passed in.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// Edits one attendance record at the front desk: status, role, check-in and check-out times
    /// and comments; SaveChanges writes it to the database.
    /// </summary>
    public class FrontDeskEditAttendanceViewModel : MtViewModelBase
    {
        private BindingList<AttendanceStatusListDto> _statusList;
        private AttendanceStatusListDto _selectedStatus;
        private BindingList<AttendanceRoleListDto> _roleList;
        private AttendanceRoleListDto _selectedRole;

        public FrontDeskEditAttendanceViewModel(VmServicePkg svcPkg, FrontDeskAttendanceDto recordToEdit) : base(svcPkg)
        {
            RecordToEdit = recordToEdit;
        }

        public FrontDeskAttendanceDto RecordToEdit { get; }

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
                // Only a real, non-null change is copied into the record.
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
                if (!SetValue(ref _selectedRole, value) || value == null)
                    return;

                RecordToEdit.AttendanceRoleId = value.AttendanceRoleId;
                RecordToEdit.AttendanceRoleName = value.AttendanceRoleName;
            }
        }

        protected override IResult OnInitialize(object[] args)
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

            // The record keeps its own status and role; the selections only show them.
            var isDirty = RecordToEdit.IsDirty;
            SelectedStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceStatusId, StatusList);
            SelectedRole = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AttendanceRoleId, RoleList);
            if (!isDirty)
                RecordToEdit.SetClean();

            return new Ok();
        }

        public bool SaveChanges()
        {
            // A record with no changes counts as saved without going to the database.
            if (!RecordToEdit.IsDirty)
                return true;

            RecordToEdit.UpdatedDate = DateTime.Now;
            // On an error the record stays dirty and false is returned, so the dialog can stay
            // open for another try.
            var result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            RecordToEdit.SetClean();
            return true;
        }
    }
}
