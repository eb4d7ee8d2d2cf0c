/*
 * Represents one membership row of a group for a grid. The rows are read by pvGroup_Id and saved
 * through the modify procedure. The ids are hidden with Browsable(false), and the visible columns
 * take their headers from DisplayName. MemberName and EmailAddress are flagged IgnoreOnUpdate,
 * while MemberId is not.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// A member's membership of a group, with the dates it runs from and to.
    /// </summary>
    [StoredProcedureGetMultiple("sp_GRP_GetMemberships", "pvGroup_Id")]
    [StoredProcedureUpdate("sp_GRP_ModifyMembership")]
    public class GroupMembershipDto : DtoBase
    {
        private int _groupMembershipId;
        /// <summary>
        /// IsKey marks this as the class's only key column.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int GroupMembershipId
        {
            get => _groupMembershipId;
            set => SetValue(ref _groupMembershipId, value, nameof(GroupMembershipId));
        }

        private int _groupId;
        [DbColumn("group_id")]
        [Browsable(false)]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value, nameof(GroupId));
        }

        private int _memberId;
        [DbColumn("member_id")]
        [Browsable(false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        private string _memberName;
        [DbColumn("member_name", IgnoreOnUpdate = true)]
        [DisplayName("Member")]
        public string MemberName
        {
            get => _memberName;
            set => SetValue(ref _memberName, value, nameof(MemberName));
        }

        private string _emailAddress;
        [DbColumn("email", IgnoreOnUpdate = true)]
        [DisplayName("E-mail")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetValue(ref _emailAddress, value, nameof(EmailAddress));
        }

        private DateTime? _startDate;
        /// <summary>
        /// StartDate and EndDate are both nullable, so either end of a membership can be left open.
        /// This class never compares the two.
        /// </summary>
        [DbColumn("start_date")]
        [DisplayName("Start")]
        public DateTime? StartDate
        {
            get => _startDate;
            set => SetValue(ref _startDate, value, nameof(StartDate));
        }

        private DateTime? _endDate;
        [DbColumn("end_date")]
        [DisplayName("End")]
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetValue(ref _endDate, value, nameof(EndDate));
        }

        private DateTime _updatedDate;
        /// <summary>
        /// Stored like the other columns but hidden from grids.
        /// </summary>
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }
    }
}
