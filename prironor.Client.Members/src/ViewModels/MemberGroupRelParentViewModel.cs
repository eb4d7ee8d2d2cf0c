/*
 * Lists a member's group memberships and saves edits, while blocking edit and delete of the group
 * that is open in another window. OnInitialize loads the memberships for the member, hands them to
 * the base list, selects the first one and reads the locked group id from the container's
 * reference data. EditRecord and DeleteRecord check the lock before calling the base class, and
 * SaveReady gives unsaved records the member id before saving.
 */
using prironor.Client.Members.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Members.ViewModels
{
    public class MemberGroupRelParentViewModel : MtListMaintParentViewModel<MemberGroupRelDto>
    {
        private MemberDataContainer MemberData { get; }
        private int _memberId;
        private BindingList<MemberGroupRelDto> _memberGroupRelList;
        /// <summary>
        /// Zero means no group is locked; otherwise it holds the id of the group open elsewhere.
        /// </summary>
        private int _lockedGroupId;

        public BindingList<MemberGroupRelDto> MemberGroupRelList
        {
            get => _memberGroupRelList;
            set => SetValue(ref _memberGroupRelList, value);
        }

        public MemberGroupRelParentViewModel(VmServicePkg svcPkg, Shared.Interfaces.Controls.IWorkspaceDataContainer memberData)
            : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
        }

        protected override IResult OnInitialize(object[] args)
        {
            _memberId = MemberData.GeneralData.MemberId;

            try
            {
                MemberGroupRelList = DataSvc.GetCollection<MemberGroupRelDto>(_memberId);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            RecordList = MemberGroupRelList;  // this triggers event to list control
            // A null or empty list leaves no record selected.
            SelectedRecord = RecordList?.FirstOrDefault();

            // The lock is set only when a MemberGroupRel entry exists and is a RecordInRecordDto;
            // in every other case the id stays 0.
            if (MemberData.ReferenceData != null)
                if (MemberData.ReferenceData.TryGetValue(ReferenceDataType.MemberGroupRel, out var rd))
                    if (rd is RecordInRecordDto rec)
                        _lockedGroupId = rec.ParentRecordId;

            return new Ok();
        }

        public override void EditRecord()
        {
            if (CheckIsSelectedGroupLocked())
                return;

            base.EditRecord();
        }

        public override void DeleteRecord()
        {
            if (CheckIsSelectedGroupLocked())
                return;

            base.DeleteRecord();
        }

        public override void SaveReady()
        {
            // Only records not yet in the database get the member id; existing records keep
            // theirs.
            if (!SelectedRecord.IsLinkedToDatabase)
                SelectedRecord.MemberId = _memberId;

            var saveResult = DataSvc.Update(SelectedRecord);
            if (saveResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(saveResult);
            }
        }

        private bool CheckIsSelectedGroupLocked()
        {
            // Open dialog if selected is locked
            if (_lockedGroupId != 0 && SelectedRecord.ClubId == _lockedGroupId)
            {
                // Needs a selected record. Example: locked id 12 and selected ClubId 12 show this
                // message and return true, so the edit or delete is skipped.
                Messenger.Default.Send(new NotificationOkMessage("This record cannot be modified because the group is already open on another window."));
                return true;
            }
            return false;
        }
    }
}
