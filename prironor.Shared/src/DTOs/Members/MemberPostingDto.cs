/*
 * Extends PostingDto with a member posting's owner and status. Postings are loaded by
 * sp_MEM_GetPostings with a member id and an avail id, and saved by sp_MEM_ModifyPosting. Besides
 * the columns it reads, it holds three write-side values that travel to the save: an update-status
 * flag and new start and end dates. Every added property is hidden from bound grids by
 * Browsable(false) and stores its value through SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Database;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureGetMultiple("sp_MEM_GetPostings", new string[] { "pvMember_Id", "pvAvail_Id" })]
    [StoredProcedureUpdate("sp_MEM_ModifyPosting")]
    public class MemberPostingDto : PostingDto
    {
        #region Members

        private int _memberId;
        private int _statusId;
        private string _statusName;
        private bool _isUpdateRecordStatus;
        private DateTime? _updateRecordStartDate;
        private DateTime? _updateRecordEndDate;

        #endregion

        #region Properties

        [DbColumn("member_id", null, "MemberId")]
        [Browsable(false)]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value); }
        }

        // Marked ZeroIntIsNull, which MemberId is not; the int field stays at 0 until a status is
        // set.
        [DbColumn("status_id", null, "StatusId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int StatusId
        {
            get { return _statusId; }
            set { SetValue(ref _statusId, value); }
        }

        // Marked IgnoreOnUpdate, unlike StatusId, which carries the status itself.
        [DbColumn("status_name", null, "StatusName", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value); }
        }

        // These three values are sent to the save only, which applies them to the member; as
        // columns (DbColumn is a DirtyCheck) changing them marks the record as modified, so the
        // save still runs when only they change.
        [DbColumn("update_status_ind", PropertyName = "IsUpdateRecordStatus", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsUpdateRecordStatus
        {
            // A bool held against a column declared with DbType string, the same pattern
            // PreloadedMemberIdDto uses for its indicator columns.
            get { return _isUpdateRecordStatus; }
            set { SetValue(ref _isUpdateRecordStatus, value); }
        }

        // Nullable, so a posting can leave the new start date unset; the end date below works the
        // same way.
        [DbColumn("new_start_date", PropertyName = "UpdateRecordStartDate")]
        [Browsable(false)]
        public DateTime? UpdateRecordStartDate
        {
            get { return _updateRecordStartDate; }
            set { SetValue(ref _updateRecordStartDate, value); }
        }

        [DbColumn("new_end_date", PropertyName = "UpdateRecordEndDate")]
        [Browsable(false)]
        public DateTime? UpdateRecordEndDate
        {
            get { return _updateRecordEndDate; }
            set { SetValue(ref _updateRecordEndDate, value); }
        }

        #endregion
    }
}
