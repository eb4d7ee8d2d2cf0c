using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// A to-do item assigned to a group.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetToDoItems", "pvRecordType", "pvRecordId")]
    [StoredProcedureUpdate("sp_LST_ModifyToDoItem")]
    public class GroupToDoDto : ToDoDto
    {
        private int _assignedGroupId;

        /// <summary>
        /// The value is stored in RecordId, which the getter returns. Setting it also sets
        /// RecordType to 2 to match the read procedure's record arguments.
        /// </summary>
        [DbColumn("assigned_group", null, "AssignedGroupId", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public int AssignedGroupId
        {
            get { return RecordId; }
            set {
                SetValue(ref _assignedGroupId, value, nameof(AssignedGroupId));
                RecordId = value;
                RecordType = ToDoTypeEnum.Group;
            }
        }
    }
}
