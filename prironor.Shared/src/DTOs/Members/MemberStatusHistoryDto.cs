/*
 * Holds one row of a member's status history, read by sp_MEM_GetStatusHistory for a member id and
 * written back through sp_MEM_ModifyStatusHistory. Every property stores into its own backing
 * field through SetValue, passing its own name. Two name columns marked IgnoreOnUpdate sit beside
 * the ids they describe.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// One period of a member's status history.
    /// </summary>
    [StoredProcedureGetMultiple("sp_MEM_GetStatusHistory", "pvMember_Id")]
    [StoredProcedureUpdate("sp_MEM_ModifyStatusHistory")]
    public class MemberStatusHistoryDto : DtoBase
    {
        private int _statusHistoryId;
        /// <summary>
        /// Key column, hidden by Browsable(false) from property grids and other views that honour
        /// that attribute.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int StatusHistoryId
        {
            get => _statusHistoryId;
            set => SetValue(ref _statusHistoryId, value, nameof(StatusHistoryId));
        }

        private int _memberId;
        [DbColumn("member_id")]
        [Browsable(false)]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value, nameof(MemberId));
        }

        private int _statusId;
        [DbColumn("status_id")]
        [Browsable(false)]
        public int StatusId
        {
            get => _statusId;
            set => SetValue(ref _statusId, value, nameof(StatusId));
        }

        private string _statusName;
        /// <summary>
        /// The readable name for StatusId. Unlike StatusId, its column is marked IgnoreOnUpdate.
        /// </summary>
        [DbColumn("status_name", IgnoreOnUpdate = true)]
        [DisplayName("Status")]
        public string StatusName
        {
            get => _statusName;
            set => SetValue(ref _statusName, value, nameof(StatusName));
        }

        private DateTime _fromDate;
        /// <summary>
        /// FromDate is a plain DateTime while ToDate is nullable, so a period always has a start
        /// but may lack an end.
        /// </summary>
        [DbColumn("from_date")]
        [DisplayName("From")]
        public DateTime FromDate
        {
            get => _fromDate;
            set => SetValue(ref _fromDate, value, nameof(FromDate));
        }

        private DateTime? _toDate;
        [DbColumn("to_date")]
        [DisplayName("To")]
        public DateTime? ToDate
        {
            get => _toDate;
            set => SetValue(ref _toDate, value, nameof(ToDate));
        }

        private int _updatedById;
        [DbColumn("updated_by_id")]
        [Browsable(false)]
        public int UpdatedById
        {
            get => _updatedById;
            set => SetValue(ref _updatedById, value, nameof(UpdatedById));
        }

        private string _updatedByName;
        /// <summary>
        /// Marked IgnoreOnUpdate like StatusName, whereas UpdatedById and UpdatedDateTime are not.
        /// </summary>
        [DbColumn("updated_by_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string UpdatedByName
        {
            get => _updatedByName;
            set => SetValue(ref _updatedByName, value, nameof(UpdatedByName));
        }

        private DateTime _updatedDateTime;
        [DbColumn("updated_date")]
        [Browsable(false)]
        public DateTime UpdatedDateTime
        {
            get => _updatedDateTime;
            set => SetValue(ref _updatedDateTime, value, nameof(UpdatedDateTime));
        }

        /// <summary>
        /// The end of the period can be entered only for a saved period.
        /// </summary>
        [Browsable(false)]
        public bool IsToDateEnabled => IsLinkedToDatabase;
    }
}
