using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// Adds every member in the selection to one group, with the same start and end dates. A single
    /// GroupRelDto is reused and re-inserted per member.
    /// </summary>
    public class ListAssignGroupViewModel : MtViewModelBase
    {
        private readonly List<WorkspaceListDto> _selectedMembers;
        private BindingList<GroupNameListDto> _groupList;
        private GroupNameListDto _selectedGroup;
        private MemberGroupRelDto _groupRelDto;

        public ListAssignGroupViewModel(VmServicePkg svcPkg, List<WorkspaceListDto> selectedMembers) : base(svcPkg)
        {
            _selectedMembers = selectedMembers;

            // Created here so the bindings have a record before OnInitialize runs.
            GroupRelDto = new MemberGroupRelDto();
        }

        public MemberGroupRelDto GroupRelDto
        {
            get => _groupRelDto;
            set => SetValue(ref _groupRelDto, value);
        }

        public BindingList<GroupNameListDto> GroupList
        {
            get => _groupList;
            set => SetValue(ref _groupList, value);
        }

        public GroupNameListDto SelectedGroup
        {
            get => _selectedGroup;
            set
            {
                if (!SetValue(ref _selectedGroup, value)) return;

                // A null selection leaves the record's group as it is.
                if (value != null)
                {
                    GroupRelDto.ClubId = value.DataValueProperty;
                    GroupRelDto.ClubIdName = value.DisplayValueProperty;
                }
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                GroupList = DataSvc.GetCollection<GroupNameListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            SelectedGroup = DropDownSvc.GetListDefault(GroupList);

            // Clean after the default selection, so Save stays disabled until the user changes
            // something.
            GroupRelDto.SetClean();
            return new Ok();
        }

        /// <summary>
        /// Inserts the group relation for each selected member. The first failure is reported and
        /// stops the loop; members already done keep their new relation.
        /// </summary>
        public bool SaveChanges()
        {
            if (SelectedGroup == null) return false;

            SetBusyOn();
            try
            {
                foreach (var member in _selectedMembers)
                {
                    // Unlinking makes each Update insert a new row instead of updating the
                    // previous member's row.
                    GroupRelDto.SetNotLinkedToDatabase();
                    GroupRelDto.MemberId = member.RecordId;

                    var result = DataSvc.Update(GroupRelDto);
                    if (!result.IsError) continue;

                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }
            finally
            {
                SetBusyOff();
            }

            GroupRelDto.SetClean();
            return true;
        }
    }
}
