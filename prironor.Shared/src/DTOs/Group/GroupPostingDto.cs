/*
 * Extends PostingDto with the owning group's id. The list read names two parameters, pvGroup_Id
 * and pvAvail_Id, and rows are written through the group modify procedure.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// A posting made for a group.
    /// </summary>
    [StoredProcedureGetMultiple("sp_GRP_GetPostings", new string[] { "pvGroup_Id", "pvAvail_Id" })]
    [StoredProcedureUpdate("sp_GRP_ModifyPosting")]
    public class GroupPostingDto : PostingDto
    {
        private int _groupId;
        [DbColumn("group_id")]
        [Browsable(false)]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value, nameof(GroupId));
        }
    }
}
