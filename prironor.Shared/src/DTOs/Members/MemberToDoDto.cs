/*
 * Specialises the to-do record for items assigned to a member, tying the assigned member id to the
 * inherited record id and record type.
 */
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureGetMultiple("sp_LST_GetToDoItems", "pvRecordType", "pvRecordId")]
    [StoredProcedureUpdate("sp_LST_ModifyToDoItem")]
    public class MemberToDoDto : ToDoDto
    {
        private int _assignedMemberId;
        private string _assignedTo;

        [DbColumn("assigned_member", null, "AssignedMemberId", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AssignedMemberId
        {
            // Reads back RecordId rather than the backing field, so a later change to RecordId
            // shows here too.
            get { return RecordId; }
            set {
                SetValue(ref _assignedMemberId, value, nameof(AssignedMemberId));
                // Setting the id also points the item at that member: RecordId takes the value and
                // RecordType becomes Member.
                RecordId = value;
                RecordType = ToDoTypeEnum.Member;
            }
        }
        [Browsable(false)]
        public string AssignedTo
        {
            get { return _assignedTo; }
            set { SetValue(ref _assignedTo, value, nameof(AssignedTo)); }
        }
    }
}
