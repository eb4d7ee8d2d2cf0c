using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A to-do item of the current user's to-do list, assigned to a member, a group or the user.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetGeneralToDoItems", "pvUser_Sec_Id")]
    [StoredProcedureUpdate("sp_LST_ModifyToDoItem")]
    public class GeneralToDoDto : ToDoDto
    {
        private int _assignedMemberId;
        [DbColumn("assigned_member", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AssignedMemberId
        {
            get => _assignedMemberId;
            set => SetValue(ref _assignedMemberId, value, nameof(AssignedMemberId));
        }

        private int _assignedGroupId;
        [DbColumn("assigned_group", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AssignedGroupId
        {
            get => _assignedGroupId;
            set => SetValue(ref _assignedGroupId, value, nameof(AssignedGroupId));
        }

        private int _assignedUserId;
        [DbColumn("assigned_user", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AssignedUserId
        {
            get => _assignedUserId;
            set => SetValue(ref _assignedUserId, value, nameof(AssignedUserId));
        }

        private string _assignedTo;
        /// <summary>
        /// One text column names the assignee, whichever of the three ids above is set. Nothing
        /// here checks that only one of them is nonzero.
        /// </summary>
        [DbColumn("assigned_to", IgnoreOnUpdate = true)]
        [DisplayName("Assigned To")]
        public string AssignedTo
        {
            get => _assignedTo;
            set => SetValue(ref _assignedTo, value, nameof(AssignedTo));
        }
    }
}
