/*
 * Adds the group-side key and owning group id to the item-usage fields inherited from
 * ItemUsageBaseDto. The rows are listed by pvGroup_Id and written through the modify procedure.
 * Both added ids are hidden from grids by Browsable(false).
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// An item of a category assigned to a group.
    /// </summary>
    [StoredProcedureGetMultiple("sp_GRP_GetItemUsages", new string[] { "pvGroup_Id" })]
    [StoredProcedureUpdate("sp_GRP_ModifyItemUsage")]
    public class GroupItemUsageDto : ItemUsageBaseDto
    {
        private int _groupItemUsageId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int GroupItemUsageId
        {
            get => _groupItemUsageId;
            set => SetValue(ref _groupItemUsageId, value, nameof(GroupItemUsageId));
        }

        private int _groupId;
        // The column is assigned_group_id, although the property is named GroupId.
        [DbColumn("assigned_group_id")]
        [Browsable(false)]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value, nameof(GroupId));
        }
    }
}
