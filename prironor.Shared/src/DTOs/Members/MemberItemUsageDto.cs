/*
 * Maps a member's item-usage rows onto ItemUsageBaseDto. The rows are loaded by
 * sp_MEM_GetItemUsages with pvMember_Id and saved by sp_MEM_ModifyItemUsage, and the class adds
 * only the row key and the owning member to the inherited fields.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureGetMultiple("sp_MEM_GetItemUsages", new string[] { "pvMember_Id" })]
    [StoredProcedureUpdate("sp_MEM_ModifyItemUsage")]
    public class MemberItemUsageDto : ItemUsageBaseDto
    {
        #region Members

        private int _memberItemUsageId;
        private int _memberId;

        #endregion

        #region Properties

        [DbColumn("id", null, "MemberItemUsageId", IsKey = true)]
        [Browsable(false)]
        public int MemberItemUsageId
        {
            get { return _memberItemUsageId; }
            set { SetValue(ref _memberItemUsageId, value); }
        }

        // Read from column assigned_member_id rather than member_id, and not marked IsKey.
        [DbColumn("assigned_member_id", null, "MemberId")]
        [Browsable(false)]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value); }
        }
        #endregion
    }
}
