/*
 * Lists a member's status history. OnInitialize fetches the history for the MemberId in the
 * MemberDataContainer and exposes it as both StatusHistoryList and RecordList. It then selects the
 * first entry. A failure while loading is returned as a DbError result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Members.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    public class StatusHistoryParentViewModel : MtListMaintParentViewModel<MemberStatusHistoryDto>
    {
        #region Private members

        private readonly MemberDataContainer _memberData;
        private BindingList<MemberStatusHistoryDto> _statusHistoryList;

        #endregion

        #region Constructor

        public StatusHistoryParentViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
        { 
            // If the container is not a MemberDataContainer, this is null. The dereference inside
            // OnInitialize's try block is then caught and returned as a DbError.
            _memberData = memberData as MemberDataContainer;
        }
        
        #endregion

        #region Properties

        public BindingList<MemberStatusHistoryDto> StatusHistoryList
        {
            get => _statusHistoryList;
            set => SetValue(ref _statusHistoryList, value);
        }
        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                StatusHistoryList = DataSvc.GetCollection<MemberStatusHistoryDto>(_memberData.GeneralData.MemberId);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // The same list instance serves both the bound property and the base class's
            // RecordList.
            RecordList = StatusHistoryList;
            // A null or empty list leaves SelectedRecord null.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        public override void SaveCompleted()
        {
         
        }
        #endregion

    }
}
