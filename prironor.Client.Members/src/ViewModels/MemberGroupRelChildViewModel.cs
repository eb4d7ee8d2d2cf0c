/*
 * Edits one member-to-group membership record and offers a dropdown of group names loaded once
 * during initialization. Each time the record being edited changes, the selection is cleared. An
 * unsaved record without a member gets the workspace member's id, the dropdown is set from the
 * record's ClubId, and the record is then marked clean. Choosing a group writes its id and display
 * name into the record. SaveChanges does no data write itself; it only leaves edit mode and
 * signals that the record is ready.
 */
namespace prironor.Client.Members.ViewModels
{
    using System.ComponentModel;
    using prironor.Client.Members.Services;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Members;
    using prironor.Shared.DTOs.Picklists;
    using prironor.Shared.Interfaces.Controls;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;
    using System;

    public class MemberGroupRelChildViewModel : MtListMaintChildViewModel<MemberGroupRelDto>
    {
        private BindingList<GroupNameListDto> _groupNameList;
        private GroupNameListDto _selectedGroupName;

        public MemberGroupRelChildViewModel(VmServicePkg svcPkg, IWorkspaceDataContainer memberData) : base(svcPkg)
        {
            MemberData = memberData as MemberDataContainer;
        }

        private MemberDataContainer MemberData { get; }

        public BindingList<GroupNameListDto> GroupNameList
        {
            get => _groupNameList;
            set => SetValue(ref _groupNameList, value);
        }

        public GroupNameListDto SelectedGroupName
        {
            get => _selectedGroupName;
            set
            {
                // When SetValue reports no change, nothing is written back to the record.
                if (!SetValue(ref _selectedGroupName, value)) return;

                // A null selection, such as the one Reset sets, leaves the record's club fields as
                // they were.
                if (value != null && RecordToEdit != null)
                {
                    RecordToEdit.ClubId = SelectedGroupName.DataValueProperty;
                    RecordToEdit.ClubIdName = SelectedGroupName.DisplayValueProperty;
                }
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) return result;

            OnRecordToEditChanged += (object e, EventArgs p) =>
            {
                RecordToEditChanged();
            };

            // An added membership comes with its group chosen, so it is a change for Save to write.
            OnChildRecordEditModeChanged += (e, p) =>
            {
                if (p.IsEditMode && IsNewRecord)
                    RecordToEdit.SetDirty();
            };

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // A refused save returns false and keeps edit mode on.
            if (!IsSaveAllowed) return false;

            IsEditMode = false;
            NotifySaveReady();

            return true;
        }

        protected override void Reset()
        {
            SelectedGroupName = null;
        }

        protected override IResult SetupLists()
        {
            try
            {
                GroupNameList = DataSvc.GetCollection<GroupNameListDto>();
            }
            catch (Exception eX)
            {
                return new DbError(eX);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            // This assignment runs the SelectedGroupName setter, which copies the found group's id
            // and name back onto the record.
            SelectedGroupName = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ClubId, GroupNameList);
        }

        private void RecordToEditChanged()
        {
            // The selection is cleared first so a group chosen for the previous record is not kept
            // for the new one.
            Reset();
            if (RecordToEdit == null) return;

            // Only a record not yet linked to the database and with MemberId 0 is given the
            // current member's id, for example a row just added in this workspace.
            if (!RecordToEdit.IsLinkedToDatabase && RecordToEdit.MemberId == 0)
            {
                RecordToEdit.MemberId = MemberData.GeneralData.MemberId;
            }

            SetListSelections();
            // Marking the record clean after the member id and group assignments means that
            // opening a record does not count as an edit.
            RecordToEdit.SetClean();
            
        }
    }
}
