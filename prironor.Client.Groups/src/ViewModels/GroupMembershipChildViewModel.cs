/*
 * Edits a single group membership record for the list-maintenance child screen. Initialization
 * wires RecordToEditChanged to the OnRecordToEditChanged event. Each newly loaded record is then
 * reset, and if it is new and has no group, it is stamped with the current group's id from the
 * shared group data container. SetMember copies the member picked in a quick search into the
 * record. SaveChanges, when allowed, leaves edit mode and signals listeners through
 * NotifySaveReady.
 */
using prironor.Client.Groups.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System.Linq;

namespace prironor.Client.Groups.ViewModels
{
    public class GroupMembershipChildViewModel : MtListMaintChildViewModel<GroupMembershipDto>
    {
        private readonly GroupDataContainer _groupData;
        
        //--------------------------------------------------------------------------
        public GroupMembershipChildViewModel(Shared.DTOs.General.VmServicePkg svcPkg, IWorkspaceDataContainer groupData) : base(svcPkg)
        {
            // The cast yields null when groupData is not a GroupDataContainer, and
            // RecordToEditChanged dereferences this field when it stamps a new record.
            _groupData = groupData as GroupDataContainer;
        }

        #region Override properties/methods

        protected override IResult OnInitialize(object[] args)
        {
            var result = this.SetupLists();
            if (result.IsError)
            {
                return result;
            }

            // The handler is subscribed only after SetupLists succeeds, so an error result leaves
            // record changes unhandled.
            this.OnRecordToEditChanged += (e, p) => this.RecordToEditChanged();
            return new Ok();
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// Sets the member reference to the member selected in search control
        /// </summary>
        /// <param name="resultDto"></param>
        public void SetMember(IQuickSearchResultDto resultDto)
        {
            // A null result or a RecordId of 0 leaves the record untouched. Result types other
            // than MemberQuickSearchResultDto are ignored below as well.
            if (resultDto == null || resultDto.RecordId == 0) return;

            if (resultDto is MemberQuickSearchResultDto memberDto)
            {
                this.RecordToEdit.MemberId = memberDto.RecordId;
                this.RecordToEdit.MemberName = memberDto.FullName;
            }
        }
        //--------------------------------------------------------------------------
        /// <summary>
        ///     Move data from the viewmodel to the DTO.
        /// </summary>
        public override bool SaveChanges()
        {
            //prevent accidental call during init/form close
            if (!this.IsSaveAllowed) return false;

            // When saving is not allowed, the method returns false before this point and edit mode
            // is unchanged. Otherwise edit mode ends before listeners are notified.
            this.IsEditMode = false;
            this.NotifySaveReady();
            return true;
        }
        //--------------------------------------------------------------------------
        protected override IResult SetupLists()
        {
            return new Ok();
        }
        //--------------------------------------------------------------------------
        protected override void SetListSelections()
        {
        }
        
        private void RecordToEditChanged()
        {
            // Reset runs before the null check, so it also happens when the record is cleared.
            this.Reset();
            if (this.RecordToEdit == null) return;

            // For example, an unsaved record with GroupId 0 takes the open group's id, such as 42.
            // A database-linked record, or one that already has a GroupId, goes to
            // SetListSelections instead, which does nothing here.
            if (!this.RecordToEdit.IsLinkedToDatabase && 
                this.RecordToEdit.GroupId == 0) {
                this.RecordToEdit.GroupId = this._groupData.GeneralData.GroupId;
            } else {
                this.SetListSelections();
            }
            
            this.RecordToEdit.SetClean();
        }
        #endregion
    }
}
