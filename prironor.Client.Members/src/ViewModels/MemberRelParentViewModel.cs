/*
 * Shows one member's relationship records for editing and opens the member on the other side of
 * the chosen relationship. OnInitialize loads the list for the workspace member, hands it to the
 * base as RecordList and selects the first entry. SaveReady writes the selected record and stamps
 * a new one with this member's id.
 */
using prironor.Client.Members.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;

namespace prironor.Client.Members.ViewModels
{
    public class MemberRelParentViewModel : MtListMaintParentViewModel<MemberRelDto>
    {
        #region Instance Variables

        readonly IRemoteRecordService _remoteRecordSvc;

        int _memberId;
        BindingList<MemberRelDto> _memberRelList;

        #endregion

        #region Constructors

        public MemberRelParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData, IRemoteRecordService remoteRecordSvc) : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
            _remoteRecordSvc = remoteRecordSvc;
        }

        #endregion

        #region Properties for Xaml

        MemberDataContainer MemberData { get; }

        public BindingList<MemberRelDto> MemberRelList
        {
            get => _memberRelList;
            set => SetValue(ref _memberRelList, value);
        }

        #endregion

        #region Methods: Overridden Implementations

        /// <summary>
        /// A load failure returns a DbError before RecordList is set. An empty list leaves
        /// SelectedRecord null.
        /// </summary>
        protected override IResult OnInitialize(params object[] args)
        {
            _memberId = MemberData.GeneralData.MemberId;

            try
            {
                MemberRelList = DataSvc.GetCollection<MemberRelDto>(_memberId);                
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            RecordList = MemberRelList;
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        /// <summary>
        /// Only a record not yet linked to the database gets MemberId set, so a stored record keeps
        /// the side it was saved with. Errors go to the exception service and are not returned.
        /// </summary>
        public override void SaveReady()
        {
            if (!SelectedRecord.IsLinkedToDatabase) SelectedRecord.MemberId = _memberId;

            var result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
        }

        #endregion

        /// <summary>
        /// A relationship stores the current member on either side. If MemberId is this member, the
        /// related member opens; otherwise MemberId's member does. The finally block turns command
        /// bar messages back on even if opening throws.
        /// </summary>
        public void OpenSelectedMember()
        {
            if (SelectedRecord == null) return;

            var curMemberId = MemberData.GeneralData.MemberId;
            int openMemberId;
            string openName, openDescription;
            if (SelectedRecord.MemberId == curMemberId)
            {
                openMemberId = SelectedRecord.MemberIdRel;
                openName = SelectedRecord.MemberIdRelFullName;
                openDescription = string.Empty;
            }
            else
            {
                openMemberId = SelectedRecord.MemberId;
                openName = SelectedRecord.MemberIdFullName;
                openDescription = string.Empty;
            }

            try
            {
                ((WorkspaceRecordViewBase)ParentForm).IgnoreCommandBarMessages = true;
                _remoteRecordSvc.OpenMemberInMember(curMemberId, openMemberId, ParentForm, openName, openDescription);
            }
            finally
            {

                ((WorkspaceRecordViewBase)ParentForm).IgnoreCommandBarMessages = false;
            }
        }

    }
}
