/*
 * Loads every membership of the current group into a binding list that backs the maintenance grid.
 * When SaveReady runs, it writes the selected record back through the data service. The group id
 * is read once at initialization from the shared group data container and reused in SaveReady to
 * fill in unsaved records. OpenSelectedMember passes the selected membership's member to the
 * remote record service and mutes the parent form's command bar messages while that call runs.
 */
using prironor.Client.Groups.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System.ComponentModel;
using System.Linq;
using System;

namespace prironor.Client.Groups.ViewModels {
    public class GroupMembershipParentViewModel : MtListMaintParentViewModel<GroupMembershipDto> {
        /// <summary>
        /// Captured in OnInitialize, so it stays 0 if SaveReady runs before initialization.
        /// </summary>
        int _groupId;
        readonly IRemoteRecordService _remoteRecordSvc;
        private BindingList<GroupMembershipDto> _groupMemberList;
        //--------------------------------------------------------------------------
        public GroupMembershipParentViewModel(Shared.DTOs.General.VmServicePkg svcPkg, IWorkspaceDataContainer groupData, IRemoteRecordService remoteRecordSvc) : base(svcPkg) {
            this.GroupData = groupData as GroupDataContainer;
            _remoteRecordSvc = remoteRecordSvc;
        }

        GroupDataContainer GroupData { get; }

        #region properties
        public BindingList<GroupMembershipDto> GroupMemberList {
            get => _groupMemberList;
            set => base.SetValue(ref _groupMemberList, value);
        }
        #endregion
        #region overrides

        protected override IResult OnInitialize(object[] args) {

            _groupId = this.GroupData.GeneralData.GroupId;
            try {
                // Any exception from the fetch is returned as a DbError, and RecordList and
                // SelectedRecord are then left unset.
                this.GroupMemberList = base.DataSvc.GetCollection<GroupMembershipDto>(_groupId);
            }
            catch (Exception e) {
                return new DbError(e);
            }

            // RecordList and GroupMemberList refer to the same list. SelectedRecord is null when
            // the list is null or empty.
            this.RecordList = this.GroupMemberList;
            this.SelectedRecord = this.RecordList?.FirstOrDefault();
            return new Ok();

        }
        //--------------------------------------------------------------------------
        public override void SaveReady() {
            //Grid will not provide defaults because they are not present
            //until record is saved to database.  Add them at run time as needed.
            if (!this.SelectedRecord.IsLinkedToDatabase) {
                this.SelectedRecord.GroupId = this._groupId;
            }

            // SelectedRecord must be non-null here. Because SaveReady returns nothing, an error
            // result is handed to the exception service rather than returned.
            IResult result = base.DataSvc.Update(this.SelectedRecord);
            if (result.IsError) {
                base.ExceptionSvc.HandleErrorResult(result);
            }
        }
        #endregion

        #region Operational methods
        //--------------------------------------------------------------------------
        public void OpenSelectedMember()
        {
            if (this.SelectedRecord == null) return;

            var memberId = this.SelectedRecord.MemberId;
            var memberName = this.SelectedRecord.MemberName;
            var recordEmail = this.SelectedRecord.EmailAddress;
            try 
            {
                ((WorkspaceRecordViewBase)base.ParentForm).IgnoreCommandBarMessages = true;
                // The cast assumes ParentForm is a WorkspaceRecordViewBase. The finally block
                // turns command bar messages back on even if opening the member throws.
                _remoteRecordSvc.OpenMemberInGroup(this.GroupData.GeneralData.GroupId, memberId, this.ParentForm, memberName, recordEmail);
            }
            finally 
            {
                ((WorkspaceRecordViewBase)base.ParentForm).IgnoreCommandBarMessages = false;
            }
        }
        #endregion
    }
}
