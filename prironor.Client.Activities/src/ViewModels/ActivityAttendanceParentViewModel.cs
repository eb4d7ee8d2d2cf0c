/*
 * Loads the attendance records of the workspace activity through DataSvc, trims them by a
 * day-limit preference and exposes them both as AttendanceList and as the base class's RecordList.
 * OnInitialize reads that preference into _settingsData before the first load, and
 * OpenListSettings lets the user edit the same settings object, then reloads and refreshes the
 * settings-active indicator. Saving writes the selected record with a new UpdatedDate, first
 * linking a new record to the activity. Bulk edit copies the fields the user marked from a
 * quick-edit dialog onto each selected record and saves each one that changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Lists the attendance records of the open activity, limited to the number of days set in
    /// the attendance grid settings.
    /// </summary>
    public class ActivityAttendanceParentViewModel : MtListMaintParentViewModel<ActivityAttendanceDto>
    {
        /// <summary>
        /// Used only by OpenSelectedMember.
        /// </summary>
        private readonly IRemoteRecordService _remoteRecordSvc;
        /// <summary>
        /// Built by LoadSettings; the same instance is handed to the settings dialog and read again
        /// by GetDayLimit, so LoadGrid applies whatever limit it then holds.
        /// </summary>
        private ViewDataAttendanceGridPreferencesDto _settingsData;
        private BindingList<ActivityAttendanceDto> _attendanceList;

        public ActivityAttendanceParentViewModel(VmServicePkg svcPkg, ActivityDataContainer activityData, IRemoteRecordService remoteRecordSvc) : base(svcPkg)
        {
            ActivityData = activityData;
            _remoteRecordSvc = remoteRecordSvc;
        }

        private ActivityDataContainer ActivityData { get; }

        public BindingList<ActivityAttendanceDto> AttendanceList
        {
            get => _attendanceList;
            set => SetValue(ref _attendanceList, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            // The settings are read first, since LoadGrid applies their day limit.
            LoadSettings();
            return LoadGrid();
        }

        /// <summary>
        /// Reloads the activity's attendance, keeping only records that started within the day
        /// limit of the grid settings (0 keeps every record).
        /// </summary>
        public IResult LoadGrid()
        {
            BindingList<ActivityAttendanceDto> list;
            try
            {
                // Any exception here becomes a DbError, and AttendanceList keeps its previous
                // contents.
                list = DataSvc.GetCollection<ActivityAttendanceDto>(ActivityData.GetWorkspaceRecordId());
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Only a positive limit filters, so 0, negative and unreadable values all keep every
            // record.
            var dayLimit = GetDayLimit();
            if (dayLimit > 0)
            {
                // For example, a limit of 30 keeps records whose start date lies on or after the
                // date 30 days before today.
                var fromDate = DateTime.Today.AddDays(-dayLimit);
                // Records without a start date are always kept; the filtered result is a new
                // BindingList, not the fetched one.
                list = new BindingList<ActivityAttendanceDto>(list.Where(p => p.AttendanceStartDate == null || p.AttendanceStartDate >= fromDate).ToList());
            }

            AttendanceList = list;
            // RecordList and AttendanceList refer to the same list instance.
            RecordList = AttendanceList;
            // Null when the list is empty.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        public override void OpenListSettings()
        {
            // The dialog result is not checked; the grid is reloaded either way.
            ViewSvc.OpenDialogWithParm(ExportKeys.AttendanceGridSettings, _settingsData, ParentForm);
            var result = LoadGrid();
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
            // Needs _settingsData, which is set only by OnInitialize.
            RefreshGridSettingsActiveStatus();
        }

        /// <summary>
        /// Refreshes the active status of the grid settings
        /// </summary>
        public void RefreshGridSettingsActiveStatus()
        {
            ListSettingsApplied(_settingsData.IsSettingsActive);
        }

        public override void SaveReady()
        {
            // A record not yet linked to the database is first assigned the activity's id.
            if (!SelectedRecord.IsLinkedToDatabase)
                SelectedRecord.AttendanceActivityId = ActivityData.GetWorkspaceRecordId();

            SelectedRecord.UpdatedDate = DateTime.Now;
            // Errors are reported through ExceptionSvc and not returned to the caller.
            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
        }

        public override void SaveCompleted()
        {
        }

        /// <summary>
        /// Opens the member record of the selected attendee.
        /// </summary>
        public void OpenSelectedMember()
        {
            // Returns quietly when nothing is selected or the record has no member id.
            if (SelectedRecord == null || SelectedRecord.AttendanceMemberId == 0)
                return;

            _remoteRecordSvc.OpenMemberInActivity(ActivityData.GetWorkspaceRecordId(), SelectedRecord.AttendanceMemberId, ParentForm, SelectedRecord.AttendeeName);
        }

        /// <summary>
        /// Edits status, role, dates and comments of every selected attendee at once; only the
        /// fields the user marked editable are written.
        /// </summary>
        public void BulkEditSelectedRecords()
        {
            // With nothing selected, no dialog opens.
            if (SelectedRecords == null || SelectedRecords.Count == 0)
                return;

            var editDto = new ActivityAttendanceQuickEditDto();
            var viewData = new ViewDataTDto<ActivityAttendanceQuickEditDto>(editDto);
            // Any result other than OK leaves all records unchanged.
            if (ViewSvc.OpenDialogWithParm(ExportKeys.ActivityAttendanceQuickEdit, viewData, ParentForm) != DialogResult.OK)
                return;

            // Iterates over a copy of the selection taken before any record is changed.
            foreach (var record in SelectedRecords.ToList())
            {
                if (editDto.IsStatusEditable)
                {
                    record.AttendanceStatusId = editDto.AttendanceStatusId;
                    record.AttendanceStatusName = editDto.AttendanceStatusName;
                }
                if (editDto.IsRoleEditable)
                {
                    record.AttendanceRoleId = editDto.AttendanceRoleId;
                    record.AttendanceRoleName = editDto.AttendanceRoleName;
                }
                if (editDto.IsStartDateEditable)
                    record.AttendanceStartDate = editDto.AttendanceStartDate;
                if (editDto.IsEndDateEditable)
                    record.AttendanceEndDate = editDto.AttendanceEndDate;
                if (editDto.IsCommentsEditable)
                    record.AttendanceComments = editDto.AttendanceComments;

                // Records whose IsDirty is false are not written and keep their UpdatedDate.
                if (!record.IsDirty)
                    continue;

                record.UpdatedDate = DateTime.Now;
                var result = DataSvc.Update(record);
                if (result.IsError)
                {
                    // The records before the failing one stay saved.
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the single day-limit preference and wraps it with its type for the settings
        /// dialog.
        /// </summary>
        private void LoadSettings()
        {
            var prefTypeList = new List<Preference>() { Preference.ActivitiesAttendanceTabLimitDays };
            var prefDtoList = prefTypeList.Select(p => DataSvc.GetPreference(p)).ToList();

            _settingsData = new ViewDataAttendanceGridPreferencesDto(prefTypeList, prefDtoList, GridPreferenceCallerSource.GridSettingsPrefs);
        }

        private int GetDayLimit()
        {
            // Null settings, a missing preference or a non-numeric value all give 0; for example
            // "14" gives 14.
            var pref = _settingsData?.PreferenceDtoList.FirstOrDefault(p => p.PreferenceId == (int)Preference.ActivitiesAttendanceTabLimitDays);
            return int.TryParse(pref?.PreferenceValue, out var days) ? days : 0;
        }
    }
}
