/*
 * Lists members returned by sp_MEM_GetRandomMembers, which takes a list of member ids and a count.
 * No update procedure is named, so the rows are only read here.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// A member picked at random from the selected records.
    /// </summary>
    [StoredProcedureGetMultiple("sp_MEM_GetRandomMembers", "pvMember_Id_List", "pvCount")]
    public class RandomMemberDto : DtoBase
    {
        private int _memberId;
        /// <summary>
        /// The numeric key stays hidden, while DisplayId, a string, is what appears under "ID".
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        private string _displayId;
        [DbColumn("display_id")]
        [DisplayName("ID")]
        public string DisplayId
        {
            get => _displayId;
            set => SetValue(ref _displayId, value, nameof(DisplayId));
        }

        private string _memberName;
        [DbColumn("fullname")]
        [DisplayName("Name")]
        [GridColumnSort(1)]
        public string MemberName
        {
            get => _memberName;
            set => SetValue(ref _memberName, value, nameof(MemberName));
        }

        private string _statusName;
        [DbColumn("statusname")]
        [DisplayName("Status")]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value, nameof(StatusName));
        }
    }
}
