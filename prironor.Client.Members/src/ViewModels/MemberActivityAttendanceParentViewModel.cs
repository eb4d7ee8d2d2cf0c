/*
 * Loads the current member's attendance records into a grid list and builds grid settings from two
 * stored user preferences. It also blocks editing or deleting any record whose activity matches
 * one preselected in the workspace reference data. OnInitialize has to run first: it sets the
 * member id the grid query uses and creates _settingsData, which OpenListSettings and
 * RefreshGridSettingsActiveStatus read. After the settings dialog closes, the grid reloads and the
 * settings-active flag is pushed again.
 */
namespace prironor.Client.Members.ViewModels
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using prironor.Client.Members.Services;
    using prironor.Enum;
    using prironor.Mvvm.Messenging;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Members;
    using prironor.Shared.DTOs.Picklists;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.DTOs.Workspaces;
    using prironor.Shared.Interfaces.Controls;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Notifications;
    using prironor.Shared.Results;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MemberActivityAttendanceParentViewModel : MtListMaintParentViewModel<MemberAttendanceDto>
    {
        private int _memberId;
        private ViewDataAttendanceGridPreferencesDto _settingsData;
        /// <summary>
        /// Zero means no activity is locked; the value is set only from a RecordInRecordDto found
        /// in the reference data.
        /// </summary>
        private int _lockedActivityId;
        private BindingList<MemberAttendanceDto> _activityAttendanceList;

        public MemberActivityAttendanceParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
        }

        private MemberDataContainer MemberData { get; }

        public BindingList<MemberAttendanceDto> ActivityAttendanceList
        {
            get => _activityAttendanceList;
            set => SetValue(ref _activityAttendanceList, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            // The member id must be set before LoadGrid, because the collection query filters on
            // it.
            _memberId = MemberData.GeneralData.MemberId;

            var result = LoadGrid();
            // On a load error this returns at once, so neither the settings nor the locked
            // activity are set.
            if (result.IsError) return result;

            LoadSettingsDictionary();

            // For example, a RecordInRecordDto with ParentRecordId 42 locks every record whose
            // AttendanceActivityId is 42; an entry of any other type is ignored and the lock stays
            // 0.
            if (MemberData.ReferenceData != null && MemberData.ReferenceData.TryGetValue(ReferenceDataType.PreselectedActivityId, out var data))
            {
                if (data is RecordInRecordDto rreData)
                {
                    _lockedActivityId = rreData.ParentRecordId;
                }
            }

            return new Ok();
        }

        public override void OpenListSettings()
        {
            // The dialog receives the shared settings object, and the grid reloads afterwards so
            // edits made in it take effect.
            ViewSvc.OpenDialogWithParm("AttendanceGridSettingsView", _settingsData, Form.ActiveForm);
            LoadGrid();
            RefreshGridSettingsActiveStatus();
        }

        public override void SaveCompleted()
        {
        }

        /// <summary>
        /// Refreshes the active status of the grid settings
        /// </summary>
        public void RefreshGridSettingsActiveStatus()
        {
            ListSettingsApplied(_settingsData.IsSettingsActive);
        }

        public override void EditRecord()
        {
            if (CheckIsSelectedActivityLocked()) return;
            base.EditRecord();
        }

        public override void DeleteRecord()
        {
            if (CheckIsSelectedActivityLocked()) return;
            base.DeleteRecord();
        }

        private IResult LoadGrid()
        {
            try
            {
                // A failed query becomes a DbError, and RecordList and the selection keep their
                // previous values.
                ActivityAttendanceList = DataSvc.GetCollection<MemberAttendanceDto>(DataSvc.CurrentUserId, _memberId);
            }
            catch (Exception eX)
            {
                return new DbError(eX);
            }

            // RecordList and ActivityAttendanceList refer to the same list, and the first row is
            // selected, or null when the list is empty or null.
            RecordList = ActivityAttendanceList;
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        private void LoadSettingsDictionary()
        {
            // The preference types and the loaded DTOs are added in the same order, so the
            // settings object receives two parallel lists.
            var prefTypeList = new List<Preference>() { Preference.MembershipActivityHistory_Settings, Preference.MembershipActivityHistory_Sort };

            var prefDtoList = new List<UserPreferenceDto>();
            foreach (var pt in prefTypeList)
            {
                prefDtoList.Add(DataSvc.GetPreference(pt));
            }

            _settingsData = new ViewDataAttendanceGridPreferencesDto(prefTypeList, prefDtoList,GridPreferenceCallerSource.TeamAdmin);
            RefreshGridSettingsActiveStatus();
        }

        /// <summary>
        /// Checks if the current selected activity is locked
        /// </summary>
        private bool CheckIsSelectedActivityLocked()
        {
            // Without a locked activity, every record may be changed.
            if (_lockedActivityId == 0) return false;

            // A match shows a notice and returns true, which makes EditRecord and DeleteRecord
            // stop before calling the base method.
            if (SelectedRecord.AttendanceActivityId == _lockedActivityId)
            {
                Messenger.Default.Send(new NotificationOkMessage("This record cannot be modified because the attendance record is already open on another window."));
                return true;
            }

            return false;
        }
    }
}
